// Stand-in for UnityEngine's value types, math, logging and assets. Art (materials, sprites,
// textures, sounds, animator controllers) is a blank placeholder that only carries its name.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero { get { return new Vector2(0, 0); } }

        public override string ToString()
        {
            return "(" + x + ", " + y + ")";
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
        public static int Abs(int i) { return Math.Abs(i); }
        public static int Min(int a, int b) { return Math.Min(a, b); }
        public static int Max(int a, int b) { return Math.Max(a, b); }
        public static float Max(float a, float b) { return Math.Max(a, b); }
    }

    public static class Random
    {
        static readonly System.Random _random = new System.Random();

        /// <summary>An int from min to max - 1.</summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : _random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)_random.NextDouble() * (max - min);
        }
    }

    public static class Application
    {
        public static bool isPlaying
        {
            // Always true in this stub; Unity's Application.isPlaying is false in the editor
            // outside play mode.
            get { return true; }
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            // Any name gives a new Shader with that name; Unity's Shader.Find returns null for a
            // shader it cannot find.
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        public Shader shader { get; set; }

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader == null ? "" : shader.name;
        }

        internal Material()
        {
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AssetBundle : Object
    {
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public struct AnimatorStateInfo
    {
        public int fullPathHash;
        public float normalizedTime;
    }

    /// <summary>
    /// A state or trigger plays the state of that name; each state lasts one second of the clock,
    /// scaled by speed.
    /// </summary>
    public class Animator : Behaviour
    {
        string _state;
        float _start;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1;

        /// <summary>
        /// The layer argument is ignored here; Unity uses it to pick the layer whose state changes.
        /// </summary>
        public void Play(string stateName, int layer = -1, float normalizedTime = 0)
        {
            _state = stateName;
            _start = Time.time - normalizedTime / Math.Max(speed, 0.0001f);
        }

        public void SetTrigger(string name)
        {
            Play(name);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            // The hash here is the .NET string hash of the state name, not Unity's
            // Animator.StringToHash of the state's full path, so it matches no hash Unity would
            // give.
            return new AnimatorStateInfo
            {
                fullPathHash = _state == null ? 0 : _state.GetHashCode(),
                normalizedTime = (Time.time - _start) * speed
            };
        }
    }

    public class Canvas : Behaviour
    {
    }

    public class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1;
    }
}
