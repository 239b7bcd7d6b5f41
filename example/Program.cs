// The start: reads standard input a line at a time, each the label of a button to tap ("Valor a",
// "Calcular", "Limpar", a key "0" to "9", ".", "-", "C", "=") or "Escape", and prints the screen.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Player player = new Player();
        Console.WriteLine(player.Screenshot());
        string line;
        // Quit is checked before each read, so no line after "Escape" is consumed.
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Console.WriteLine(player.Press(line) ?? (Application.quit ? "Application.Quit" : player.Screenshot()));
        }
    }
}
