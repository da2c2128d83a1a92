// Stand-in for the Unity engine: only the members that the scripts and the example host call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static List<Object> scene = new List<Object>();
        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)scene.Find(o => o is T);
        }
    }

    public class GameObject : Object
    {
        public string name;
        public bool activeSelf = true;
        public Transform transform = new Transform();
        public GameObject(string name)
        {
            this.name = name;
        }
        public void SetActive(bool value)
        {
            activeSelf = value;
        }
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            scene.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public void SendMessage(string methodName, params object[] value)
        {
            // Invokes the method on this component only and throws if it is missing; Unity sends
            // to every script on the GameObject and logs an error instead.
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, value);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public float pitch = 1;
        public bool mute;
    }

    public class TrailRenderer : Component
    {
        public float startWidth;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Transform
    {
        public Vector3 position;
        float yaw;
        public Vector3 forward => new Vector3(MathF.Sin(yaw), 0, MathF.Cos(yaw));
        public void Rotate(Vector3 eulers)
        {
            yaw += eulers.y * MathF.PI / 180;
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : this;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 ClampMagnitude(Vector3 vector, float maxLength) => vector.magnitude > maxLength ? vector.normalized * maxLength : vector;
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a * (1 - Math.Clamp(t, 0, 1)) + b * Math.Clamp(t, 0, 1);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public enum Color
    {
        red, yellow, green, blue
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// Fixed at a sixtieth of timeScale per frame, unlike Unity's measured frame time.
        /// </summary>
        public static float deltaTime => timeScale / 60;
    }

    public static class Input
    {
        public static string[] keys = { };
        public static bool GetKey(string name) => Array.IndexOf(keys, name) >= 0;
        public static float GetAxis(string axisName) => axisName == "Vertical" ? Held("up") - Held("down") : Held("right") - Held("left");
        static int Held(string name) => GetKey(name) ? 1 : 0;
    }

    public static class Debug
    {
        /// <summary>
        /// Draws nothing, unlike Unity, which shows the ray in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color = default)
        {
        }
    }

    public static class Application
    {
        public static bool quitRequested;
        public static void Quit()
        {
            quitRequested = true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
        public Color color;
    }

    public class Button : MonoBehaviour
    {
    }

    public class Slider : MonoBehaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action<string> buildScene;
        public static void LoadScene(string sceneName)
        {
            // Rebuilds at once within the call, unlike Unity, which finishes loading in the next
            // frame.
            Object.scene.Clear();
            buildScene(sceneName);
        }
    }
}
