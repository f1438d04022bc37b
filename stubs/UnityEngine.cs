// Stand-in for the Unity engine's object model (UnityEngine): objects, components and the scripts' base class,
// only the members the game's scripts call. Not a renderer: a sprite is a name, an animator a state and bools.
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public string name { get; set; }

        /// <summary>False for null and for a destroyed object, as Unity's objects test.</summary>
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        public static void Destroy(Object o)
        {
            if (o is GameObject g) Engine.Remove(g);
            else if (o is Component c) c.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object o)
        {
            if (o is GameObject g) g.keepOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        internal bool active = true;
        internal bool keepOnLoad;
        internal readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        readonly List<Component> parts = new List<Component>();
        internal readonly Collider2D collider;

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new Transform());
            collider = Attach(new Collider2D());
            GetComponent<SpriteRenderer>();
            Engine.Register(this);
        }

        T Attach<T>(T c) where T : Component
        {
            c.gameObject = this;
            parts.Add(c);
            return c;
        }

        public GameObject gameObject => this;

        public bool activeInHierarchy => active && !destroyed;

        public void SetActive(bool value) => active = value;

        /// <summary>A script the scene put here, or an engine part, made on demand.</summary>
        public T GetComponent<T>()
        {
            foreach (var c in parts) if (c is T t) return t;
            var type = typeof(T);
            if (type == typeof(SpriteRenderer) || type == typeof(Animator) || type == typeof(AudioSource) || type == typeof(UI.Button))
                return (T)(object)Attach((Component)Activator.CreateInstance(type));
            return default;
        }

        /// <summary>An engine part this object already has, or null; nothing is made.</summary>
        internal T Existing<T>() where T : Component => parts.OfType<T>().FirstOrDefault();

        /// <summary>Puts a script on this object, as the scene file would.</summary>
        public MonoBehaviour AddComponent(Type script)
        {
            var s = Attach((MonoBehaviour)Activator.CreateInstance(script));
            scripts.Add(s);
            Engine.Register(s);
            return s;
        }

        /// <summary>The active object of that name; one is made where the scene has none at all; null where it is inactive.</summary>
        public static GameObject Find(string name)
        {
            var named = Engine.objects.Where(o => o.name == name).ToList();
            if (named.Count == 0) return new GameObject(name);
            return named.FirstOrDefault(o => o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);

        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; }

        public void Rotate(Vector3 eulers) => rotation = Quaternion.Euler(0, 0, rotation.z + eulers.z);

        public void Translate(Vector3 translation) => position = position + translation;
    }

    public class Collider2D : Behaviour { }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 size;

        public bool Contains(Vector3 point) =>
            Math.Abs(point.x - center.x) <= size.x / 2 && Math.Abs(point.y - center.y) <= size.y / 2;
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite { get; set; } = new Sprite { name = "blank" };
        public Bounds bounds => new Bounds { center = transform.position, size = new Vector3(1, 1, 0) };
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Texture2D : Object
    {
        Color[] pixels;

        public Texture2D(int width, int height) { }

        public void SetPixels(Color[] colors) => pixels = colors;

        public void Apply() { }
    }

    public class Animator : Behaviour
    {
        internal readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        string state;

        internal string State => state ?? gameObject.name;

        public void SetBool(string name, bool value) => bools[name] = value;

        internal IEnumerable<string> TrueBools => bools.Where(b => b.Value).Select(b => b.Key);

        /// <summary>Enters a state, as the animation clips would; ignored while the animator is disabled.</summary>
        public void Play(string stateName)
        {
            if (enabled) state = stateName;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(State);
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        internal AnimatorStateInfo(string state) { this.state = state; }
        public bool IsName(string name) => state == name;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public bool loop { get; set; }

        public void Play() => Engine.Print("sound " + gameObject.name + " " + (clip ? clip.name : "none"));
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
