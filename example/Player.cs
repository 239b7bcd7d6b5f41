// Does what the Unity player does for this app, and no more (Unity cannot run here: see
// stubs/UnityEngine): builds scene "2 grau" in code, filling what the inspector would, runs
// Start on every script, then frames (Update on all, then OnGUI on all), and taps a button.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Player
{
    public List<GameObject> scene = new List<GameObject>();
    public GUIText number;
    public GUIText equation;
    public GUITexture blackScreen;

    public Player()
    {
        // Numbers print with "." for the decimal point, as the keypad types them.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Statics outlive a Player, so a quit from an earlier run would otherwise stop this one
        // before it reads a line.
        Application.quit = false;
        LoadScene();
        // One frame fills GUI.drawn, so the first Screenshot and Press find the buttons.
        Frame();
    }

    GameObject Add()
    {
        GameObject o = new GameObject();
        scene.Add(o);
        return o;
    }

    // Scene "2 grau".
    public void LoadScene()
    {
        // Reloading drops the old objects, so only the new scene's scripts get messages.
        scene.Clear();
        GameObject o = Add();
        number = o.AddComponent<GUIText>();
        o.AddComponent<display>().disp = number;
        o = Add();
        equation = o.AddComponent<GUIText>();
        o.AddComponent<QuadraticSolver>();
        Add().AddComponent<formula>().estilo = new GUISkin();
        botao keypad = Add().AddComponent<botao>();
        for (int i = 0; i <= 9; i++)
            typeof(botao).GetField("Key" + i + "Texture").SetValue(keypad, new Texture { name = i.ToString() });
        keypad.DotTexture = new Texture { name = "." };
        keypad.ClearTexture = new Texture { name = "C" };
        keypad.EqualsTexture = new Texture { name = "=" };
        keypad.MinusTexture = new Texture { name = "-" };
        o = Add();
        blackScreen = o.AddComponent<GUITexture>();
        o.AddComponent<telapreta>();
        Add().AddComponent<escape>();
        // Start is sent only once every object is in the scene, so a script's Start can reach the
        // others.
        Send("Start");
    }

    public void Frame()
    {
        Send("Update");
        // Cleared after Update, so it holds only the buttons OnGUI draws in this frame.
        GUI.drawn.Clear();
        Send("OnGUI");
        // A tap counts in one frame only; one that no button held is dropped.
        GUI.tap = null;
        Input.keyDown = null;
        // Only "2 grau" is rebuilt; any other name passed to LoadLevel is ignored.
        if (Application.levelToLoad == "2 grau") LoadScene();
        Application.levelToLoad = null;
    }

    // Sends a message to every script that has the method, as Unity does; what a script throws is printed.
    void Send(string message)
    {
        foreach (MonoBehaviour script in scene.SelectMany(o => o.components).OfType<MonoBehaviour>())
        {
            // Finds only a public method with no parameters; a script without one is skipped.
            MethodInfo method = script.GetType().GetMethod(message, Type.EmptyTypes);
            try
            {
                method?.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                // One script's exception is printed and the rest still get the message.
                Console.WriteLine(script.GetType().Name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }

    static Vector2 Centre(Rect rect)
    {
        // Rect(0, 0, 100, 50) gives (50, 25).
        return new Vector2 { x = rect.x + rect.width / 2, y = rect.y + rect.height / 2 };
    }

    static bool OnScreen(Rect rect)
    {
        Vector2 centre = Centre(rect);
        return centre.x >= 0 && centre.x < Screen.width && centre.y >= 0 && centre.y < Screen.height;
    }

    // Taps the button with this label at its centre as drawn in the last frame, or, for "Escape",
    // presses the Escape key; runs that frame and one more. Returns why nothing was tapped, or null.
    public string Press(string label)
    {
        if (label == "Escape")
            Input.keyDown = KeyCode.Escape;
        else
        {
            (string label, Rect rect) button = GUI.drawn.Find(b => b.label == label);
            if (button.label == null) return "There is no button \"" + label + "\".";
            // A button drawn with its centre off the screen cannot be tapped.
            if (!OnScreen(button.rect)) return "\"" + label + "\" is not on the screen.";
            GUI.tap = Centre(button.rect);
        }
        Frame();
        // The second frame lets Update act on what the tap changed and redraws, so Screenshot
        // shows the new state.
        Frame();
        return null;
    }

    public bool Covered()
    {
        Rect inset = blackScreen.pixelInset;
        // True only when the inset spans all of the 480 by 800 screen.
        return inset.x <= 0 && inset.y <= 0 && inset.x + inset.width >= Screen.width && inset.y + inset.height >= Screen.height;
    }

    public string Screenshot()
    {
        return "display: " + number.text + "\n"
            + "equation: " + equation.text + "\n"
            + "black screen: " + (Covered() ? "covers the screen" : "off") + "\n"
            + "buttons: " + string.Join(", ", GUI.drawn.FindAll(b => OnScreen(b.rect)).ConvertAll(b => b.label));
    }
}
