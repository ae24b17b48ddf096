// Stand-in for the Unity engine API (UnityEngine), which is not rebuilt here: only the members the
// game's scripts call, each doing its plain work, plus the glue the host in example/ sets and reads.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        // The objects of the current level; the host fills it.
        public static readonly List<Object> level = new List<Object>();

        public Transform transform = new Transform();
        public Renderer renderer = new Renderer();

        public static GameObject Find(string name)
        {
            return level.OfType<GameObject>().FirstOrDefault(o => o.name == name);
        }
    }

    public class Component : Object
    {
        /// <summary>
        /// Each component has its own Transform, unlike Unity, where a component's transform is its
        /// GameObject's.
        /// </summary>
        public Transform transform = new Transform();
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Gives a new Animation named after the script on each read, unlike Unity, which returns
        /// the object's attached Animation.
        /// </summary>
        public Animation animation => new Animation { name = name };

        public static Object Instantiate(Object original)
        {
            // Only GameObjects can be copied, and only their name, position and rotation; Unity
            // copies any Object with its components and appends (Clone) to the name.
            var source = (GameObject)original;
            var copy = new GameObject { name = source.name };
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            GameObject.level.Add(copy);
            return copy;
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion(System.Numerics.Quaternion.Identity);

        public void Rotate(Vector3 eulerAngles)
        {
            var radians = eulerAngles.value * (Mathf.PI / 180);
            rotation = new Quaternion(rotation.value * System.Numerics.Quaternion.CreateFromYawPitchRoll(radians.Y, radians.X, radians.Z));
        }
    }

    public record struct Vector2(float x, float y);

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 right => new Vector3(1, 0, 0);

        internal System.Numerics.Vector3 value => new System.Numerics.Vector3(x, y, z);

        static Vector3 From(System.Numerics.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => From(a.value + b.value);
        public static Vector3 operator *(Vector3 a, float d) => From(a.value * d);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public record struct Quaternion(System.Numerics.Quaternion value)
    {
        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            return new Quaternion(System.Numerics.Quaternion.CreateFromAxisAngle(System.Numerics.Vector3.Normalize(axis.value), angle * Mathf.PI / 180));
        }
    }

    public static class Mathf
    {
        public const float PI = MathF.PI;

        public static float Abs(float f) => Math.Abs(f);
        public static float Sin(float f) => MathF.Sin(f);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // Both ends included, as the engine's float Range has them.
        public static float Range(float min, float max) => min + (max - min) * random.Next(0x1000001) / 0x1000000;
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public enum KeyCode { A, D, Space, Escape }

    public record struct Touch(Vector2 position);

    public static class Input
    {
        // The frame's input, set by the host: the key held, whether it went down this frame,
        // the click of mouse button 0 in GUI pixels, and the touches.
        public static KeyCode? key;
        public static bool keyDown;
        public static Vector2? click;
        public static Touch[] touches = new Touch[0];

        public static bool GetKey(KeyCode code) => key == code;
        public static bool GetKeyDown(KeyCode code) => keyDown && key == code;
        /// <summary>
        /// Only button 0 is ever down here, and only while the host has a click set.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && click != null;
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 480;
    }

    public record struct Color(float r, float g, float b, float a);

    public record struct Rect(float x, float y, float width, float height);

    public static class GUI
    {
        public static Color color;

        public static bool Button(Rect position, string text)
        {
            // True in every call while the click lies inside the rectangle, drawing nothing,
            // unlike Unity, which draws the button and reports a click once.
            return Input.click is Vector2 c && c.x >= position.x && c.x < position.x + position.width && c.y >= position.y && c.y < position.y + position.height;
        }
    }

    public class GUIText : Component
    {
        public string text;
        public int fontSize;
    }

    public class GUITexture : Component
    {
        public bool enabled = true;
    }

    public class Renderer
    {
        public bool enabled = true;
    }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine($"sound: {name} plays");
    }

    public class Animation : Component
    {
        public void Play(string animation) => Console.WriteLine($"animation: {name} plays {animation}");
        public void Stop() => Console.WriteLine($"animation: {name} stops");
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine($"log: {message}");
    }

    public static class Application
    {
        // The level asked for, loaded by the host after the frame, and whether to quit after it.
        public static string levelAsked;
        public static bool quitting;

        public static void LoadLevel(string name) => levelAsked = name;
        public static void Quit() => quitting = true;
    }

    public static class PlayerPrefs
    {
        // Kept in memory for the run.
        public static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => saved[key] = value;
        public static int GetInt(string key) => saved.GetValueOrDefault(key);
    }
}
