// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform, with only the members the game's scripts call. Not Unity's code.
using System.Collections;
using System.Collections.Generic;

#pragma warning disable 660, 661
namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // A destroyed object compares equal to null and is false, as in Unity.
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!a && !b);
        public static bool operator !=(Object a, Object b) => !(a == b);

        public static void Destroy(Object obj, float t = 0f) => Host.Destroy(obj, t);
        public static void DestroyImmediate(Object obj) => Host.DestroyNow(obj);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = (GameObject)(Object)original;
            var copy = new GameObject(source.name + "(Clone)") { layer = source.layer };
            copy.transform.localScale = source.transform.localScale;
            // The rotation argument is ignored; Unity applies it to the copy.
            copy.transform.position = position;
            foreach (var c in source.components)
            {
                if (c is Transform) continue;
                // MemberwiseClone shares reference-type fields, such as lists, between original
                // and copy; Unity gives the copy its own serialized data.
                var clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour m) m.started = false;
                // Awake runs as each clone is attached, before later components exist; Unity calls
                // it once the whole copy is built.
                copy.Attach(clone);
            }
            return (T)(Object)copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public int layer;

        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            Attach(c);
            return c;
        }

        internal void Attach(Component c)
        {
            components.Add(c);
            if (c is MonoBehaviour) Host.Send(c, "Awake");
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components)
                if (!c.destroyed && c is T t) return t;
            return null;
        }

        public void SendMessage(string methodName) => Host.SendMessage(this, methodName, null, false);
        public void SendMessage(string methodName, object value) => Host.SendMessage(this, methodName, value, true);

        public static GameObject Find(string name) => Host.objects.Find(o => o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        /// <summary>
        /// Rotate just adds angles, matching Unity's local-space Rotate only for turns about one
        /// axis.
        /// </summary>
        public void Rotate(Vector3 eulers) => eulerAngles += eulers;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double until;
        internal int frame;
    }
}
