/// <summary>
/// Shows the keypad's current entry, display.num, in a GUIText, and sizes and positions it to the
/// screen every frame; botao also stores the entered operands in these static strings.
/// </summary>
[System.Serializable]
public class display : UnityEngine.MonoBehaviour {
    public UnityEngine.GUIText disp;
    [System.NonSerialized]
    public static string num;
    [System.NonSerialized]
    public static string FirstOperand;
    [System.NonSerialized]
    public static string SecondOperand;
    [System.NonSerialized]
    public static string ThirdOperand;
    [System.NonSerialized]
    public static string SignB;
    [System.NonSerialized]
    public static string SignC;
    public display() {
    }
    public virtual void  Start() {
        // The shared strings are cleared when the scene starts, because statics keep their values
        // across a reload.
        num = string.Empty;
        FirstOperand = string.Empty;
        SecondOperand = string.Empty;
        ThirdOperand = string.Empty;
        SignB = string.Empty;
        SignC = string.Empty;
    }
    public virtual void  Update() {
        UnityEngine.Vector2 offset = disp.pixelOffset;
        // pixelOffset is a struct, so each change is made on a copy and then assigned back.
        offset.x = UnityEngine.Screen.width / 8.5f;
        disp.pixelOffset = offset;
        offset = disp.pixelOffset;
        offset.y = UnityEngine.Screen.height / 1.18f;
        disp.pixelOffset = offset;
        // With integer division, a 600-pixel-tall screen gives a font size of 75 and a vertical
        // offset of about 508.
        disp.fontSize = UnityEngine.Screen.height / 8;
        disp.text = num;
    }
}
