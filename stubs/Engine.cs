// A plain stand-in for the Unity engine's services, GUI and held-only components, written from this project's calls; not the engine.
// The host sets Time, Screen, Application and Input; Debug.Log and GUI.Label write to the console.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
    }

    public static class Application
    {
        public static bool isPlaying;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum TextAnchor
    {
        UpperLeft,
        MiddleCenter
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }

        public static Color white => new Color(1, 1, 1);
        public static Color black => new Color(0, 0, 0);
        public static Color yellow => new Color(1, 0.92f, 0.016f);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "(x:{0:0.00}, y:{1:0.00}, width:{2:0.00}, height:{3:0.00})", x, y, width, height);
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUISkin
    {
        public GUIStyle[] customStyles = { new GUIStyle() };
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();

        public static void Label(Rect position, string text, GUIStyle style) => Console.WriteLine(position + " " + text);
    }

    public class Sprite : Object
    {
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class CapsuleCollider : Collider
    {
        public float height = 2;
    }

    public class Animator : Component
    {
        private readonly Dictionary<string, bool> _bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => _bools[name] = value;
        public bool GetBool(string name) => _bools.TryGetValue(name, out var value) && value;
    }

    public class SerializeField : Attribute
    {
    }

    public class RequireComponent : Attribute
    {
        internal readonly Type Type;

        public RequireComponent(Type type) => Type = type;
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
