// Each test plays scene "2 grau" as the example builds it and taps as the example does.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PlayerTests
{
    /// <summary>
    /// xUnit makes a new instance per test. The constructor also resets the culture and
    /// Application.quit that other tests change.
    /// </summary>
    Player player = new Player();

    void Press(params string[] labels)
    {
        // Null means the tap reached a button.
        foreach (string label in labels) Assert.Null(player.Press(label));
    }

    [Fact]
    public void EnteringABC()
    {
        Press("Valor a", "=");
        Assert.Equal("aX² +bX +c = 0", player.equation.text);
        Press("Valor b", "-", "5");
        Assert.Equal("-5", player.number.text);
        Assert.True(player.Covered());
        // While a value is typed, the keypad is on the screen and the "Valor" buttons are not.
        Assert.Contains("buttons: 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, =, ., C, -", player.Screenshot());
        Assert.Equal("\"Valor a\" is not on the screen.", player.Press("Valor a"));
        Press("=", "Valor c", "6", "=");
        Assert.Equal("aX² -5X +6 = 0", player.equation.text);
        Assert.False(player.Covered());
        Assert.Contains("buttons: Valor a, Valor b, Valor c, Calcular, Limpar", player.Screenshot());
        // The "-" of a later coefficient leaves the sign of those entered before it alone.
        Press("Valor b", "3", "=", "Valor c", "-", "2", "=");
        Assert.Equal("aX² +3X -2 = 0", player.equation.text);
    }

    [Fact]
    public void CalcularWithRealRoots()
    {
        // Δ = 25 - 24 = 1, so the roots are (5 ± 1) / 2, which gives 3 and 2.
        Press("Valor a", "1", "=", "Valor b", "-", "5", "=", "Valor c", "6", "=", "Calcular");
        Assert.StartsWith("1X² -5X +6 = 0\n", player.equation.text);
        Assert.Contains("∆ = 1\n", player.equation.text);
        Assert.Contains("x' = 3\n", player.equation.text);
        Assert.Contains("x'' = 2\n", player.equation.text);
        // A coefficient still shown as its letter counts as 0.
        Press("Limpar", "Valor a", "1", "=", "Valor c", "-", "4", "=", "Calcular");
        Assert.Contains("x' = 2\n", player.equation.text);
        // The keypad's "." is the decimal point on a device whose culture writes a comma.
        CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        comma.NumberFormat.NumberDecimalSeparator = ",";
        comma.NumberFormat.NumberGroupSeparator = ".";
        CultureInfo.CurrentCulture = comma;
        // 0.5X² - 1.5X + 1 has Δ = 2.25 - 2 = 0.25, so the roots are (1.5 ± 0.5) / 1, which gives
        // 2 and 1.
        Press("Limpar", "Valor a", ".", "5", "=", "Valor b", "-", "1", ".", "5", "=", "Valor c", "1", "=", "Calcular");
        Assert.Contains("x' = 2\n", player.equation.text);
        Assert.Contains("x'' = 1\n", player.equation.text);
    }

    [Fact]
    public void CalcularWithNegativeDelta()
    {
        // Δ = 4 - 20 = -16.
        Press("Valor a", "1", "=", "Valor b", "2", "=", "Valor c", "5", "=", "Calcular");
        Assert.Contains("∆ = -16\n", player.equation.text);
        Assert.EndsWith("Não pertence ao conjunto \ndos números Reais.", player.equation.text);
    }

    [Fact]
    public void Limpar()
    {
        Press("Valor a", "1", "=", "Valor b", "2", "=", "Valor c", "1", "=", "Calcular", "Limpar");
        Assert.Equal("aX² +bX +c = 0", player.equation.text);
        Assert.Contains("buttons: Valor a, Valor b, Valor c, Calcular, Limpar", player.Screenshot());
    }

    [Fact]
    public void EscapeQuitsAndReadsNoFurther()
    {
        StringReader input = new StringReader("Escape\nValor a\n");
        TextReader stdin = Console.In;
        TextWriter stdout = Console.Out;
        Console.SetIn(input);
        // Output is discarded here and restored in finally, even if Main throws.
        Console.SetOut(new StringWriter());
        try
        {
            Program.Main();
        }
        finally
        {
            Console.SetIn(stdin);
            Console.SetOut(stdout);
        }
        Assert.True(Application.quit);
        // The line after "Escape" is still unread.
        Assert.Equal("Valor a", input.ReadLine());
    }

    [Fact]
    public void KeypadRules()
    {
        // The sixth key does not show: the display stops at "12.4".
        Press("Valor a", "1", "2", ".", "4", "5");
        Assert.Equal("12.4", player.number.text);
        // "-" after a digit does nothing. A second "-" does nothing either, and "=" on a lone "-"
        // gives -1.
        Press("C", "7", "-");
        Assert.Equal("7", player.number.text);
        Press("C", "-", "-");
        Assert.Equal("-", player.number.text);
        Press("=");
        Assert.Equal("-1X² +bX +c = 0", player.equation.text);
    }
}
