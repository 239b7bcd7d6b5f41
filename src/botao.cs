/// <summary>
/// Draws an on-screen numeric keypad that builds the shared string display.num and, when equals is
/// pressed, stores it in whichever operand slot formula has selected. The keypad is visible only
/// while the static chamar is 1. formula sets chamar to 1 when a value button is pressed, and
/// Update then moves the grid origin lugar onto the screen. The equals key sets chamar back to 0,
/// so the next Update moves the keypad far off to the right. The static flags here, in formula and
/// in display are read and written across all three scripts, so together they form one shared state
/// machine.
/// </summary>
[System.Serializable]
public class botao : UnityEngine.MonoBehaviour {
    public int ScreenWidth;
    public int ScreenHeight;
    public UnityEngine.Texture Key0Texture;
    public UnityEngine.Texture Key1Texture;
    public UnityEngine.Texture Key2Texture;
    public UnityEngine.Texture Key3Texture;
    public UnityEngine.Texture Key4Texture;
    public UnityEngine.Texture Key5Texture;
    public UnityEngine.Texture Key6Texture;
    public UnityEngine.Texture Key7Texture;
    public UnityEngine.Texture Key8Texture;
    public UnityEngine.Texture Key9Texture;
    public UnityEngine.Texture DotTexture;
    public UnityEngine.Texture ClearTexture;
    public UnityEngine.Texture EqualsTexture;
    public UnityEngine.Texture MinusTexture;
    /// <summary>
    /// These hold copies of the static minus flags and are refreshed by Update every frame.
    /// </summary>
    public int CachedMinusA;
    public int CachedMinusB;
    public int CachedMinusC;
    /// <summary>
    /// Each of menos1 to menos3 is set to 1 when minus is the first key pressed while slot a, b or
    /// c is selected. formula clears the matching flag when that slot is chosen again.
    /// </summary>
    [System.NonSerialized]
    public static int menos1;
    [System.NonSerialized]
    public static int menos2;
    [System.NonSerialized]
    public static int menos3;
    /// <summary>
    /// Each valor flag becomes 1 once equals has stored a value in its operand, and here it is
    /// cleared only in Start.
    /// </summary>
    [System.NonSerialized]
    public static int valora;
    [System.NonSerialized]
    public static int valorb;
    [System.NonSerialized]
    public static int valorc;
    /// <summary>
    /// A value of 1 shows the keypad and 0 hides it. formula and the equals key write it, and
    /// Update reads it.
    /// </summary>
    [System.NonSerialized]
    public static int chamar;
    /// <summary>
    /// This is the left edge of the keypad's second column, and the other columns sit one fifth of
    /// the screen width to either side of it.
    /// </summary>
    public float lugar;
    /// <summary>
    /// Key presses since the last clear or equals are counted here, including presses past the
    /// four-character limit, so the count can go above 4.
    /// </summary>
    public int cont;
    [System.NonSerialized]
    public static int menos;
    public botao() {
    }
    /// <summary>
    /// Static fields keep their values across a scene reload, so they are zeroed here each time the
    /// scene starts.
    /// </summary>
    public virtual void  Start() {
        chamar = 0;
        lugar = 0;
        cont = 0;
        valora = 0;
        valorb = 0;
        valorc = 0;
        menos = 0;
        menos1 = 0;
        menos2 = 0;
        menos3 = 0;
    }
    public virtual void  Update() {
        ScreenWidth = UnityEngine.Screen.width;
        ScreenHeight = UnityEngine.Screen.height;
        // With integer division on an 800-pixel-wide screen, lugar is 160, so the columns start at
        // 0, 160, 320 and 480. When hidden, lugar is 80000, and the buttons can be neither seen
        // nor clicked. A change to chamar made in OnGUI takes effect on the next Update.
        if (chamar == 1) lugar = ScreenWidth / 5;
        if (chamar == 0) lugar = ScreenWidth * 100;
        CachedMinusA = menos1;
        CachedMinusB = menos2;
        CachedMinusC = menos3;
    }
    public virtual void  OnGUI() {
        // Rows are multiples of ScreenHeight/6: digits 7 to 9 at two sixths, 4 to 6 at three, 1 to
        // 3 at four, and dot, 0 and clear at five. On a 600-pixel-tall screen each key is 100
        // pixels high.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(lugar, ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6, ScreenWidth / 5, ScreenHeight / 6), Key0Texture)) {
            // Only the first four characters are appended, but cont still rises on every press.
            if (cont < 4) display.num = display.num + "0";
            cont++;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(lugar - ScreenWidth / 5, ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6, ScreenWidth / 5, ScreenHeight / 6), Key1Texture)) {
            if (cont < 4) display.num = display.num + "1";
            cont++;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(lugar, ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6, ScreenWidth / 5, ScreenHeight / 6), Key2Texture)) {
            if (cont < 4) display.num = display.num + "2";
            cont++;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(lugar + ScreenWidth / 5, ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6, ScreenWidth / 5, ScreenHeight / 6), Key3Texture)) {
            if (cont < 4) display.num = display.num + "3";
            cont++;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(lugar - ScreenWidth / 5, ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6, ScreenWidth / 5, ScreenHeight / 6), Key4Texture)) {
            if (cont < 4) display.num = display.num + "4";
            cont++;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(lugar, ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6, ScreenWidth / 5, ScreenHeight / 6), Key5Texture)) {
            if (cont < 4) display.num = display.num + "5";
            cont++;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(lugar + ScreenWidth / 5, ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6, ScreenWidth / 5, ScreenHeight / 6), Key6Texture)) {
            if (cont < 4) display.num = display.num + "6";
            cont++;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(lugar - ScreenWidth / 5, ScreenHeight / 6 + ScreenHeight / 6, ScreenWidth / 5, ScreenHeight / 6), Key7Texture)) {
            if (cont < 4) display.num = display.num + "7";
            cont++;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(lugar, ScreenHeight / 6 + ScreenHeight / 6, ScreenWidth / 5, ScreenHeight / 6), Key8Texture)) {
            if (cont < 4) display.num = display.num + "8";
            cont++;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(lugar + ScreenWidth / 5, ScreenHeight / 6 + ScreenHeight / 6, ScreenWidth / 5, ScreenHeight / 6), Key9Texture)) {
            if (cont < 4) display.num = display.num + "9";
            cont++;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(lugar + ScreenWidth / 5 + ScreenWidth / 5, ScreenHeight / 6 + ScreenHeight / 6, ScreenWidth / 5, ScreenHeight / 6), EqualsTexture)) {
            // A lone minus sign is read as minus one.
            if (display.num == "-") display.num = "-1";
            // Normally only one Select flag is 1, because formula hides its value buttons once one
            // is chosen. The entry is copied into that operand and the matching valor flag is
            // raised.
            if (formula.SelectA == 1) {
                display.FirstOperand = display.num;
                valora = 1;
            }
            if (formula.SelectB == 1) {
                display.SecondOperand = display.num;
                valorb = 1;
            }
            if (formula.SelectC == 1) {
                display.ThirdOperand = display.num;
                valorc = 1;
            }
            // If nothing was typed, the operand falls back to its letter name instead of an empty
            // string.
            if (cont == 0 && formula.SelectA == 1) display.FirstOperand = "a";
            if (cont == 0 && formula.SelectB == 1) display.SecondOperand = "b";
            if (cont == 0 && formula.SelectC == 1) display.ThirdOperand = "c";
            // The shared state is reset here, so the keypad hides and formula's value and Limpar
            // buttons come back on their next Update. formula's minus flags are cleared, but
            // menos1 to menos3 keep any sign recorded for slots already entered.
            chamar = 0;
            formula.lugar1 = 0;
            formula.lugar2 = 0;
            formula.SelectA = 0;
            formula.SelectB = 0;
            formula.SelectC = 0;
            formula.SelectionMade = 0;
            formula.menosa = 0;
            formula.menosb = 0;
            formula.menosc = 0;
            cont = 0;
            display.num = string.Empty;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(lugar - ScreenWidth / 5, ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6, ScreenWidth / 5, ScreenHeight / 6), DotTexture)) {
            if (cont < 4) display.num = display.num + ".";
            cont++;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(lugar + ScreenWidth / 5, ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6, ScreenWidth / 5, ScreenHeight / 6), ClearTexture)) {
            // Clear empties the entry and the press count, but the selection, the keypad and the
            // sign flags stay as they are.
            display.num = string.Empty;
            cont = 0;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(lugar + ScreenWidth / 5 + ScreenWidth / 5, ScreenHeight / 6 + ScreenHeight / 6 + ScreenHeight / 6, ScreenWidth / 5, ScreenHeight / 6), MinusTexture)) {
            // Minus is accepted only as the first key, so "-5" can be entered but "5-" cannot. It
            // still counts toward the four-character limit, which leaves three more characters.
            if (cont < 1) {
                display.num = display.num + "-";
                // This records a negative sign for the slot that formula marked when its value
                // button was pressed.
                if (formula.menosa == 1) menos1 = 1;
                if (formula.menosb == 1) menos2 = 1;
                if (formula.menosc == 1) menos3 = 1;
            }
            cont++;
        }
    }
}
