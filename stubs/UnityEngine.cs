// Stand-in for the Unity engine's API: only what src/ calls, with no renderer and no physics.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a){ this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color Lerp(Color a, Color b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a){ this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public static class Mathf
    {
        public static float Sin(float f) => (float)Math.Sin(f);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public enum KeyCode { A, D, LeftArrow, RightArrow, Escape, Return, Space }

    public enum ForceMode { Force, VelocityChange }

    public static class Input
    {
        // Set by the host each frame: the keys held in this frame and in the one before.
        public static HashSet<KeyCode> held = new HashSet<KeyCode>(), heldBefore = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode key) => held.Contains(key);
        /// <summary>
        /// An unknown name gives false here where Unity throws, and only this enum's names parse,
        /// case-insensitively, so Unity names such as left give false.
        /// </summary>
        public static bool GetKey(string name) => Enum.TryParse(name, true, out KeyCode key) && GetKey(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldBefore.Contains(key);
    }

    public static class RenderSettings
    {
        public static float fogStartDistance, fogEndDistance;
    }

    public class GameObject
    {
        public string name;
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        public GameObject(string name){ this.name = name; transform = AddComponent<Transform>(); }
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    }

    public class Component
    {
        public GameObject gameObject;
        public string name => gameObject.name;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>() where T : Component =>
            transform.Tree().SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();
    }

    public class Transform : Component
    {
        public Vector3 position, eulerAngles, localScale = new Vector3(1, 1, 1);
        readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// Only records the child: unlike Unity, moving a parent here never moves its children, and
        /// a child's old parent keeps it.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
        internal IEnumerable<Transform> Tree() => children.SelectMany(c => c.Tree()).Prepend(this);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {}

    public class Canvas : Behaviour {}

    public class TrailRenderer : Component
    {
        public Color startColor, endColor;
    }

    public class Collider : Component
    {
        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        /// <summary>
        /// Stored but never applied: Unity caps a body's spin at this value, this stub does not.
        /// </summary>
        public float maxAngularVelocity;
        public Vector3 position { get => transform.position; set => transform.position = value; }
        // Mass 1: Force acts over this frame's time, VelocityChange at once.
        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force)
        {
            float t = mode == ForceMode.Force ? Time.deltaTime : 1;
            velocity = velocity + new Vector3(x * t, y * t, z * t);
        }
        public void AddTorque(float x, float y, float z) =>
            angularVelocity = angularVelocity + new Vector3(x * Time.deltaTime, y * Time.deltaTime, z * Time.deltaTime);
        // Bodies never rotate here, so local axes are the world's.
        public void AddRelativeTorque(float x, float y, float z) => AddTorque(x, y, z);
    }
}
