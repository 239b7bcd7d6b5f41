// A stand-in for the Unity engine, which cannot run here and which no registry serves.
// It holds only the members that the app's scripts call, each doing its real work, and the
// least that example/ needs to play the Unity player's part (GUI.tap, GUI.drawn, Input.keyDown,
// Application.quit and Application.levelToLoad).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public List<Component> components = new List<Component>();

        /// <summary>
        /// Awake is not called here, unlike Unity, which calls it as the component is added to an
        /// active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
                if (component is T found) return found;
            return null;
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GUIText : Component
    {
        public string text;
        public int fontSize;
        public Vector2 pixelOffset;
    }

    public class GUITexture : Component
    {
        public Rect pixelInset;
    }

    public class Texture
    {
        public string name;
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin
    {
        public GUIStyle button = new GUIStyle();
    }

    public struct Vector2
    {
        public float x;
        public float y;
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Screen
    {
        // A phone held upright.
        public static int width = 480;
        /// <summary>
        /// These are fixed, unlike Unity, where Screen.width and height give the actual screen or
        /// window size.
        /// </summary>
        public static int height = 800;
    }

    public static class Input
    {
        // The key pressed in this frame, if any.
        public static KeyCode? keyDown;

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }
    }

    public static class Application
    {
        public static bool quit;
        // The scene to load anew at the end of this frame, if any.
        public static string levelToLoad;

        public static void Quit()
        {
            quit = true;
        }

        public static void LoadLevel(string name)
        {
            levelToLoad = name;
        }
    }

    public static class Mathf
    {
        public static float Sqrt(float f)
        {
            return (float)Math.Sqrt(f);
        }
    }

    public static class GUI
    {
        public static GUISkin skin;
        // This frame's tap, in screen points from the top left; the first button that holds it takes it.
        public static Vector2? tap;
        // The buttons drawn in this frame: label or texture name, and rect.
        public static List<(string label, Rect rect)> drawn = new List<(string label, Rect rect)>();

        public static bool Button(Rect position, string text)
        {
            return Press(position, text);
        }

        public static bool Button(Rect position, Texture image)
        {
            return Press(position, image.name);
        }

        static bool Press(Rect position, string label)
        {
            drawn.Add((label, position));
            if (tap is Vector2 point && position.Contains(point))
            {
                tap = null;
                return true;
            }
            return false;
        }
    }
}
