/// <summary>
/// Draws buttons for choosing which value, a, b or c, to enter, along with Calcular and Limpar, and
/// hides or shows them by moving them off-screen. Choosing a value sets the matching Select and
/// menos flags, clears that slot's old sign in botao and raises botao.chamar, so the keypad
/// appears. botao's equals key later clears these flags again. Calcular passes control to
/// QuadraticSolver through its static calcular flag, and Limpar reloads the scene.
/// </summary>
[System.Serializable]
public class formula : UnityEngine.MonoBehaviour {
    /// <summary>
    /// This skin is applied to the buttons drawn here, and its button font is resized on every
    /// OnGUI call.
    /// </summary>
    public UnityEngine.GUISkin estilo;
    [System.NonSerialized]
    public static int SelectA;
    [System.NonSerialized]
    public static int SelectB;
    [System.NonSerialized]
    public static int SelectC;
    [System.NonSerialized]
    public static int SelectionMade;
    /// <summary>
    /// Each menos flag is 1 while its slot is being entered, which lets botao's minus key record a
    /// sign for that slot.
    /// </summary>
    [System.NonSerialized]
    public static int menosa;
    [System.NonSerialized]
    public static int menosb;
    [System.NonSerialized]
    public static int menosc;
    /// <summary>
    /// When lugar1 is 1 it hides the value buttons and Calcular, and when lugar2 is 1 it hides
    /// Limpar.
    /// </summary>
    [System.NonSerialized]
    public static int lugar1;
    [System.NonSerialized]
    public static int lugar2;
    public int ButtonLeft;
    public int ClearButtonLeft;
    public int ValueSlotA;
    public int ValueSlotB;
    public int ValueSlotC;
    public formula() {
    }
    public virtual void  Start() {
        lugar1 = 0;
        lugar2 = 0;
        ButtonLeft = 0;
        ClearButtonLeft = 0;
        SelectA = 0;
        SelectB = 0;
        SelectC = 0;
        SelectionMade = 0;
        menosa = 0;
        menosb = 0;
        menosc = 0;
    }
    public virtual void  Update() {
        // Screen.width - Screen.width is always 0, so visible buttons start at the left edge.
        // Hidden buttons move out to 100 screen widths, for example 80000 on an 800-pixel-wide
        // screen.
        if (lugar1 == 0) ButtonLeft = UnityEngine.Screen.width - UnityEngine.Screen.width;
        if (lugar1 == 1) ButtonLeft = UnityEngine.Screen.width * 100;
        if (lugar2 == 0) ClearButtonLeft = UnityEngine.Screen.width - UnityEngine.Screen.width;
        if (lugar2 == 1) ClearButtonLeft = UnityEngine.Screen.width * 100;
    }
    public virtual void  OnGUI() {
        UnityEngine.GUI.skin = estilo;
        estilo.button.fontSize = UnityEngine.Screen.height / 18;
        // The value buttons span the full width and are each one eighth of the screen tall. On a
        // 600-pixel-tall screen H/8 is 75, so they sit at y 225, 300 and 375.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(ButtonLeft, UnityEngine.Screen.height - UnityEngine.Screen.height / 8 - UnityEngine.Screen.height / 8 - UnityEngine.Screen.height / 8 - UnityEngine.Screen.height / 8 - UnityEngine.Screen.height / 8, UnityEngine.Screen.width, UnityEngine.Screen.height / 8), "Valor a")) {
            // Clearing the old sign first means that re-entering a slot starts without a sign.
            botao.menos1 = 0;
            menosa = 1;
            botao.chamar = 1;
            lugar1 = 1;
            // The value buttons and Limpar are both hidden while the keypad is shown.
            lugar2 = 1;
            SelectA = 1;
            SelectionMade = 1;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(ButtonLeft, UnityEngine.Screen.height - UnityEngine.Screen.height / 8 - UnityEngine.Screen.height / 8 - UnityEngine.Screen.height / 8 - UnityEngine.Screen.height / 8, UnityEngine.Screen.width, UnityEngine.Screen.height / 8), "Valor b")) {
            botao.menos2 = 0;
            menosb = 1;
            botao.chamar = 1;
            lugar1 = 1;
            lugar2 = 1;
            SelectB = 1;
            SelectionMade = 1;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(ButtonLeft, UnityEngine.Screen.height - UnityEngine.Screen.height / 8 - UnityEngine.Screen.height / 8 - UnityEngine.Screen.height / 8, UnityEngine.Screen.width, UnityEngine.Screen.height / 8), "Valor c")) {
            botao.menos3 = 0;
            menosc = 1;
            botao.chamar = 1;
            lugar1 = 1;
            lugar2 = 1;
            SelectC = 1;
            SelectionMade = 1;
        }
        // Calcular shares the bottom row with Limpar. On an 800-pixel-wide screen it starts at
        // about 421 and is about 381 wide, while Limpar starts at 0 with the same width.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(ButtonLeft + UnityEngine.Screen.width / 1.9f, UnityEngine.Screen.height - UnityEngine.Screen.height / 8, UnityEngine.Screen.width / 2.1f, UnityEngine.Screen.height / 8), "Calcular")) {
            // Only lugar1 is set here, so the value buttons and Calcular hide while Limpar stays
            // on screen.
            lugar1 = 1;
            QuadraticSolver.calcular = 1;
        }
        // The scene is reloaded by name, which runs the Start methods of the scene's scripts again
        // and so resets the shared flags and strings.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(ClearButtonLeft, UnityEngine.Screen.height - UnityEngine.Screen.height / 8, UnityEngine.Screen.width / 2.1f, UnityEngine.Screen.height / 8), "Limpar")) UnityEngine.Application.LoadLevel("2 grau");
    }
}
