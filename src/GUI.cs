/*
 * Drives a single GUIText that first shows the template of a quadratic equation and then, once the
 * static calcular flag becomes 1, a step-by-step worked solution built from three operand strings
 * held by display. Each frame, Update re-anchors the text to the screen size and refreshes the
 * placeholders and plus signs from the botao flags. When calcular is 1, it parses a, b and c,
 * records the sign of each, and picks one of eight branches that compute the discriminant and both
 * roots. It then writes the derivation, or a message when the discriminant is negative.
 */
using System;
using System.Globalization;
using UnityEngine;

[Serializable]
public class QuadraticSolver : MonoBehaviour
{
	/// <summary>
	/// Static, so every instance shares it: 0 shows the equation template, 1 shows the solution,
	/// and any other value leaves the text as last written.
	/// </summary>
	[NonSerialized]
	public static int calcular;

	/// <summary>
	/// Parsed coefficients a, b and c; an operand that fails to parse, such as the placeholder "a",
	/// becomes 0.
	/// </summary>
	public float vala;

	public float valb;

	public float valc;

	public float quad;

	/// <summary>
	/// Always holds a non-negative magnitude, 4ac or -4ac as the branch needs, so the displayed
	/// operator between quad and FourAC carries the sign of the 4ac term.
	/// </summary>
	public float FourAC;

	public float delta;

	/// <summary>
	/// Square root of delta; NaN when delta is negative, in which case the no-real-roots text is
	/// shown instead of the roots.
	/// </summary>
	public float raiz;

	public float TwoA;

	/// <summary>
	/// linha and linha2 are the roots for the plus and minus sign of the square root.
	/// </summary>
	public float linha;

	public float linha2;

	/// <summary>
	/// Sign flags for a, b and c: 1 when the value is negative, 0 when it is zero or positive;
	/// their eight combinations select the branch.
	/// </summary>
	public int tipoa;

	public int tipob;

	public int tipoc;

	/// <summary>
	/// Resets the shared flag, so loading any instance returns every instance to template mode.
	/// </summary>
	public virtual void Start()
	{
		calcular = 0;
		tipoa = 0;
		tipob = 0;
		tipoc = 0;
	}

	public virtual void Update()
	{
		// pixelOffset is a Vector2 struct, so it must be copied, edited and written back for the
		// change to take effect. For a 1040-pixel-wide screen, x = 1040 - 1000 = 40.
		Vector2 pixelOffset = GetComponent<GUIText>().pixelOffset;
		pixelOffset.x = Screen.width - Screen.width / 1.04f;
		GetComponent<GUIText>().pixelOffset = pixelOffset;
		pixelOffset = GetComponent<GUIText>().pixelOffset;
		// Screen.height / 6 is integer division; for a height of 600, y = 600 - 100 = 500.
		pixelOffset.y = Screen.height - Screen.height / 6;
		GetComponent<GUIText>().pixelOffset = pixelOffset;
		// An operand whose botao counter is 0 shows its letter as a placeholder; otherwise the
		// existing text is kept.
		if (botao.valora == 0)
		{
			display.FirstOperand = "a";
		}
		if (botao.valorb == 0)
		{
			display.SecondOperand = "b";
		}
		if (botao.valorc == 0)
		{
			display.ThirdOperand = "c";
		}
		// When the minus flag is 1, the plus before b is dropped; values other than 0 and 1 leave
		// SignB as it was.
		if (botao.menos2 == 1)
		{
			display.SignB = string.Empty;
		}
		if (botao.menos2 == 0)
		{
			display.SignB = "+";
		}
		if (botao.menos3 == 1)
		{
			display.SignC = string.Empty;
		}
		if (botao.menos3 == 0)
		{
			display.SignC = "+";
		}
		// Integer font scaling: a 1300-pixel-wide screen gives size 100.
		if (calcular == 0)
		{
			GetComponent<GUIText>().fontSize = Screen.width / 13;
			GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0";
		}
		// Solution mode runs only when calcular is exactly 1, so the template and solution paths
		// never both write in one frame.
		if (calcular != 1)
		{
			return;
		}
		GetComponent<GUIText>().fontSize = Screen.width / 14;
		// InvariantCulture makes "." the decimal separator whatever the device locale.
		float.TryParse(display.FirstOperand, NumberStyles.Float, CultureInfo.InvariantCulture, out vala);
		float.TryParse(display.SecondOperand, NumberStyles.Float, CultureInfo.InvariantCulture, out valb);
		float.TryParse(display.ThirdOperand, NumberStyles.Float, CultureInfo.InvariantCulture, out valc);
		// Zero counts as non-negative, so it is printed without parentheses.
		if (vala >= 0f)
		{
			tipoa = 0;
		}
		else
		{
			tipoa = 1;
		}
		if (valb >= 0f)
		{
			tipob = 0;
		}
		else
		{
			tipob = 1;
		}
		if (valc >= 0f)
		{
			tipoc = 0;
		}
		else
		{
			tipoc = 1;
		}
		// All eight branches compute the same discriminant, b² − 4ac. They differ only in how they
		// keep FourAC non-negative and in where the text adds parentheses around negative values.
		if (tipoa == 0 && tipob == 0 && tipoc == 0)
		{
			quad = valb * valb;
			FourAC = 4f * vala * valc;
			delta = quad - FourAC;
			// The roots are computed before delta is checked; with a negative delta they are NaN
			// but are never displayed.
			raiz = Mathf.Sqrt(delta);
			TwoA = 2f * vala;
			linha = (-1f * valb + raiz) / TwoA;
			linha2 = (-1f * valb - raiz) / TwoA;
			// A delta of exactly 0 takes the real-root path, and both roots are then equal.
			if (delta >= 0f)
			{
				GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0\n" + "∆ = b² – 4.a.c\n" + "∆ = " + valb + "² – 4." + vala + "." + valc + "\n" + "∆ = " + quad + " – " + FourAC + "\n" + "∆ = " + delta + "\n\n" + "x = (– b ± √∆) / 2.a\n" + "x = (– " + valb + " ± √" + delta + ") / 2." + vala + "\n" + "x = (– " + valb + " ± " + raiz + ") / " + TwoA + "\n\n" + "x' = (– " + valb + " + " + raiz + ") / " + TwoA + "\n" + "x' = " + linha + "\n\n" + "x'' = (– " + valb + " – " + raiz + ") / " + TwoA + "\n" + "x'' = " + linha2 + "\n\n";
			}
			else
			{
				// Negative discriminant: only the delta steps are shown, followed by a message
				// that there is no real solution.
				GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0\n" + "∆ = b² – 4.a.c\n" + "∆ = " + valb + "² – 4." + vala + "." + valc + "\n" + "∆ = " + quad + " – " + FourAC + "\n" + "∆ = " + delta + "\n\n" + "Não pertence ao conjunto \ndos números Reais.";
			}
		}
		if (tipoa == 1 && tipob == 0 && tipoc == 0)
		{
			quad = valb * valb;
			// With a negative and c non-negative, -4ac is non-negative, so delta = quad + FourAC.
			// For a = -1, b = 2, c = 3: quad = 4, FourAC = 12, delta = 16, raiz = 4, TwoA = -2,
			// linha = (-2 + 4) / -2 = -1 and linha2 = (-2 - 4) / -2 = 3.
			FourAC = -4f * vala * valc;
			delta = quad + FourAC;
			raiz = Mathf.Sqrt(delta);
			TwoA = 2f * vala;
			linha = (-1f * valb + raiz) / TwoA;
			linha2 = (-1f * valb - raiz) / TwoA;
			if (delta >= 0f)
			{
				GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0\n" + "∆ = b² – 4.a.c\n" + "∆ = " + valb + "² – 4.(" + vala + ")." + valc + "\n" + "∆ = " + quad + " + " + FourAC + "\n" + "∆ = " + delta + "\n\n" + "x = (– b ± √∆) / 2.a\n" + "x = (– " + valb + " ± √" + delta + ") / 2.(" + vala + ")\n" + "x = (– " + valb + " ± " + raiz + ") / " + TwoA + "\n\n" + "x' = (– " + valb + " + " + raiz + ") / " + TwoA + "\n" + "x' = " + linha + "\n\n" + "x'' = (– " + valb + " – " + raiz + ") / " + TwoA + "\n" + "x'' = " + linha2 + "\n\n";
			}
			else
			{
				GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0\n" + "∆ = b² – 4.a.c\n" + "∆ = " + valb + "² – 4.(" + vala + ")." + valc + "\n" + "∆ = " + quad + " + " + FourAC + "\n" + "∆ = " + delta + "\n\n" + "Não pertence ao conjunto \ndos números Reais.";
			}
		}
		// With b negative, the text puts b in parentheses, and the substituted lines print −b
		// (valb * -1f) as a positive number. quad is unaffected, because b² keeps its sign.
		if (tipoa == 0 && tipob == 1 && tipoc == 0)
		{
			quad = valb * valb;
			FourAC = 4f * vala * valc;
			delta = quad - FourAC;
			raiz = Mathf.Sqrt(delta);
			TwoA = 2f * vala;
			linha = (-1f * valb + raiz) / TwoA;
			linha2 = (-1f * valb - raiz) / TwoA;
			if (delta >= 0f)
			{
				// For a = 1, b = -5, c = 6: quad = 25, FourAC = 24, delta = 1, raiz = 1, TwoA = 2,
				// and the roots are (5 + 1) / 2 = 3 and (5 − 1) / 2 = 2.
				GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0\n" + "∆ = b² – 4.a.c\n" + "∆ = (" + valb + ")² – 4." + vala + "." + valc + "\n" + "∆ = " + quad + " - " + FourAC + "\n" + "∆ = " + delta + "\n\n" + "x = (– b ± √∆) / 2.a\n" + "x = (– (" + valb + ") ± √" + delta + ") / 2." + vala + "\n" + "x = ( " + valb * -1f + " ± " + raiz + ") / " + TwoA + "\n\n" + "x' = ( " + valb * -1f + " + " + raiz + ") / " + TwoA + "\n" + "x' = " + linha + "\n\n" + "x'' = ( " + valb * -1f + " – " + raiz + ") / " + TwoA + "\n" + "x'' = " + linha2 + "\n\n";
			}
			else
			{
				GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0\n" + "∆ = b² – 4.a.c\n" + "∆ = (" + valb + ")² – 4." + vala + "." + valc + "\n" + "∆ = " + quad + " - " + FourAC + "\n" + "∆ = " + delta + "\n\n" + "Não pertence ao conjunto \ndos números Reais.";
			}
		}
		// With only c negative, -4ac is again non-negative and is added. c is shown in
		// parentheses.
		if (tipoa == 0 && tipob == 0 && tipoc == 1)
		{
			quad = valb * valb;
			FourAC = -4f * vala * valc;
			delta = quad + FourAC;
			raiz = Mathf.Sqrt(delta);
			TwoA = 2f * vala;
			linha = (-1f * valb + raiz) / TwoA;
			linha2 = (-1f * valb - raiz) / TwoA;
			if (delta >= 0f)
			{
				GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0\n" + "∆ = b² – 4.a.c\n" + "∆ = " + valb + "² – 4." + vala + ".(" + valc + ")\n" + "∆ = " + quad + " + " + FourAC + "\n" + "∆ = " + delta + "\n\n" + "x = (– b ± √∆) / 2.a\n" + "x = (– " + valb + " ± √" + delta + ") / 2." + vala + "\n" + "x = (- " + valb + " ± " + raiz + ") / " + TwoA + "\n\n" + "x' = (- " + valb + " + " + raiz + ") / " + TwoA + "\n" + "x' = " + linha + "\n\n" + "x'' = (- " + valb + " – " + raiz + ") / " + TwoA + "\n" + "x'' = " + linha2 + "\n\n";
			}
			else
			{
				GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0\n" + "∆ = b² – 4.a.c\n" + "∆ = " + valb + "² – 4." + vala + ".(" + valc + ")\n" + "∆ = " + quad + " + " + FourAC + "\n" + "∆ = " + delta + "\n\n" + "Não pertence ao conjunto \ndos números Reais.";
			}
		}
		// a and b are negative. -4ac is added, and both a and b are wrapped in parentheses in the
		// derivation.
		if (tipoa == 1 && tipob == 1 && tipoc == 0)
		{
			quad = valb * valb;
			FourAC = -4f * vala * valc;
			delta = quad + FourAC;
			raiz = Mathf.Sqrt(delta);
			TwoA = 2f * vala;
			linha = (-1f * valb + raiz) / TwoA;
			linha2 = (-1f * valb - raiz) / TwoA;
			if (delta >= 0f)
			{
				GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0\n" + "∆ = b² – 4.a.c\n" + "∆ = (" + valb + ")² – 4.(" + vala + ")." + valc + "\n" + "∆ = " + quad + " + " + FourAC + "\n" + "∆ = " + delta + "\n\n" + "x = (– b ± √∆) / 2.a\n" + "x = (– (" + valb + ") ± √" + delta + ") / 2.(" + vala + ")\n" + "x = ( " + valb * -1f + " ± " + raiz + ") / " + TwoA + "\n\n" + "x' = ( " + valb * -1f + " + " + raiz + ") / " + TwoA + "\n" + "x' = " + linha + "\n\n" + "x'' = ( " + valb * -1f + " – " + raiz + ") / " + TwoA + "\n" + "x'' = " + linha2 + "\n\n";
			}
			else
			{
				GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0\n" + "∆ = b² – 4.a.c\n" + "∆ = (" + valb + ")² – 4.(" + vala + ")." + valc + "\n" + "∆ = " + quad + " + " + FourAC + "\n" + "∆ = " + delta + "\n\n" + "Não pertence ao conjunto \ndos números Reais.";
			}
		}
		// a and c are both negative, so 4ac is positive and is subtracted, just as when neither is
		// negative.
		if (tipoa == 1 && tipob == 0 && tipoc == 1)
		{
			quad = valb * valb;
			FourAC = 4f * vala * valc;
			delta = quad - FourAC;
			raiz = Mathf.Sqrt(delta);
			TwoA = 2f * vala;
			linha = (-1f * valb + raiz) / TwoA;
			linha2 = (-1f * valb - raiz) / TwoA;
			if (delta >= 0f)
			{
				GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0\n" + "∆ = b² – 4.a.c\n" + "∆ = " + valb + "² – 4.(" + vala + ").(" + valc + ")\n" + "∆ = " + quad + " - " + FourAC + "\n" + "∆ = " + delta + "\n\n" + "x = (– b ± √∆) / 2.a\n" + "x = (– " + valb + " ± √" + delta + ") / 2.(" + vala + ")\n" + "x = (- " + valb + " ± " + raiz + ") / " + TwoA + "\n\n" + "x' = (- " + valb + " + " + raiz + ") / " + TwoA + "\n" + "x' = " + linha + "\n\n" + "x'' = (- " + valb + " – " + raiz + ") / " + TwoA + "\n" + "x'' = " + linha2 + "\n\n";
			}
			else
			{
				GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0\n" + "∆ = b² – 4.a.c\n" + "∆ = " + valb + "² – 4.(" + vala + ").(" + valc + ")\n" + "∆ = " + quad + " - " + FourAC + "\n" + "∆ = " + delta + "\n\n" + "Não pertence ao conjunto \ndos números Reais.";
			}
		}
		// b and c are negative. -4ac is added, and −b is printed as a positive value.
		if (tipoa == 0 && tipob == 1 && tipoc == 1)
		{
			quad = valb * valb;
			FourAC = -4f * vala * valc;
			delta = quad + FourAC;
			raiz = Mathf.Sqrt(delta);
			TwoA = 2f * vala;
			linha = (-1f * valb + raiz) / TwoA;
			linha2 = (-1f * valb - raiz) / TwoA;
			if (delta >= 0f)
			{
				GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0\n" + "∆ = b² – 4.a.c\n" + "∆ = (" + valb + ")² – 4." + vala + ".(" + valc + ")\n" + "∆ = " + quad + " + " + FourAC + "\n" + "∆ = " + delta + "\n\n" + "x = (– b ± √∆) / 2.a\n" + "x = (– (" + valb + ") ± √" + delta + ") / 2." + vala + "\n" + "x = ( " + valb * -1f + " ± " + raiz + ") / " + TwoA + "\n\n" + "x' = ( " + valb * -1f + " + " + raiz + ") / " + TwoA + "\n" + "x' = " + linha + "\n\n" + "x'' = ( " + valb * -1f + " – " + raiz + ") / " + TwoA + "\n" + "x'' = " + linha2 + "\n\n";
			}
			else
			{
				GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0\n" + "∆ = b² – 4.a.c\n" + "∆ = (" + valb + ")² – 4." + vala + ".(" + valc + ")\n" + "∆ = " + quad + " + " + FourAC + "\n" + "∆ = " + delta + "\n\n" + "Não pertence ao conjunto \ndos números Reais.";
			}
		}
		// All three are negative. 4ac is positive and subtracted, and every coefficient is shown
		// in parentheses.
		if (tipoa == 1 && tipob == 1 && tipoc == 1)
		{
			quad = valb * valb;
			FourAC = 4f * vala * valc;
			delta = quad - FourAC;
			raiz = Mathf.Sqrt(delta);
			TwoA = 2f * vala;
			linha = (-1f * valb + raiz) / TwoA;
			linha2 = (-1f * valb - raiz) / TwoA;
			if (delta >= 0f)
			{
				GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0\n" + "∆ = b² – 4.a.c\n" + "∆ = (" + valb + ")² – 4.(" + vala + ").(" + valc + ")\n" + "∆ = " + quad + " - " + FourAC + "\n" + "∆ = " + delta + "\n\n" + "x = (– b ± √∆) / 2.a\n" + "x = (– (" + valb + ") ± √" + delta + ") / 2.(" + vala + ")\n" + "x = ( " + valb * -1f + " ± " + raiz + ") / " + TwoA + "\n\n" + "x' = ( " + valb * -1f + " + " + raiz + ") / " + TwoA + "\n" + "x' = " + linha + "\n\n" + "x'' = ( " + valb * -1f + " – " + raiz + ") / " + TwoA + "\n" + "x'' = " + linha2 + "\n\n";
			}
			else
			{
				GetComponent<GUIText>().text = display.FirstOperand + "X² " + display.SignB + display.SecondOperand + "X " + display.SignC + display.ThirdOperand + " = 0\n" + "∆ = b² – 4.a.c\n" + "∆ = (" + valb + ")² – 4.(" + vala + ").(" + valc + ")\n" + "∆ = " + quad + " - " + FourAC + "\n" + "∆ = " + delta + "\n\n" + "Não pertence ao conjunto \ndos números Reais.";
			}
		}
	}
}
