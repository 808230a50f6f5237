// Stand-in for the Unity engine: objects, game objects and components (hierarchy, lookup, messages).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Object
    {
        string _name;
        internal int state; // 0 alive, 1 being destroyed, 2 destroyed
        public virtual string name { get => _name; set => _name = value; }

        static bool Dead(Object o) => o is null || o.state == 2;
        public static implicit operator bool(Object o) => !Dead(o);
        public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object x ? this == x : o == null && Dead(this);
        public override int GetHashCode() => base.GetHashCode();

        public static Object Instantiate(Object original)
        {
            if (Dead(original)) throw new System.ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject || original is Component) return Engine.Clone(original);
            var o = (Object)original.MemberwiseClone();
            o.name = original.name + "(Clone)";
            return o;
        }
        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) { if (obj) Engine.pending.Add((obj, Time.time + t)); }
        public static void DestroyImmediate(Object obj) => Engine.Kill(obj);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        internal bool active = true, asset;
        internal readonly Transform tr;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            tr = new Transform();
            Engine.Attach(this, tr);
            Engine.objects.Add(this);
        }

        public Transform transform => tr;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (tr.up == null || tr.up.gameObject.activeInHierarchy);
        public Collider collider => GetComponent<Collider>();

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Engine.Refresh(this);
        }

        public T AddComponent<T>() where T : Component
        {
            var c = (T)System.Activator.CreateInstance(typeof(T), true);
            Engine.Attach(this, c);
            Engine.Refresh(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in comps) if (c is T t) return t;
            return default;
        }
        public T GetComponentInChildren<T>()
        {
            var all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default;
        }
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var r = new List<T>();
            if (includeInactive || activeInHierarchy)
                foreach (var g in Engine.Tree(this, includeInactive))
                    foreach (var c in g.comps) if (c is T t) r.Add(t);
            return r.ToArray();
        }

        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool found = false;
            // Components of an inactive game object still receive the message here, unlike Unity,
            // which sends no messages to inactive objects.
            foreach (var c in comps.ToArray())
            {
                var m = Engine.Find(c.GetType(), methodName);
                if (m == null || c.state == 2) continue;
                found = true;
                Engine.Invoke(m, c, m.GetParameters().Length == 1 ? new[] { value } : null);
            }
            if (!found && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken, on, started;

        public GameObject gameObject => go;
        public Transform transform => go.tr;
        public override string name { get => go.name; set => go.name = value; }
        public T GetComponent<T>() => go.GetComponent<T>();
        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => go.GetComponentsInChildren<T>(includeInactive);
        public void SendMessage(string methodName) => go.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => go.SendMessage(methodName, value);
        public void SendMessage(string methodName, SendMessageOptions options) => go.SendMessage(methodName, null, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options) => go.SendMessage(methodName, value, options);
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        public bool enabled
        {
            get => _enabled;
            set { if (_enabled == value) return; _enabled = value; if (go != null) Engine.Refresh(this); }
        }
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        internal Transform up;
        internal readonly List<Transform> kids = new List<Transform>();
        public Vector3 localPosition, localScale = Vector3.one;
        public Quaternion localRotation = Quaternion.identity;

        public IReadOnlyList<Transform> children => kids;
        public Transform parent
        {
            get => up;
            set
            {
                // The local position is kept as it is when the parent changes, unlike Unity's
                // parent setter, which keeps the world position by adjusting the local one.
                if (ReferenceEquals(up, value)) return;
                up?.kids.Remove(this);
                up = value;
                value?.kids.Add(this);
                Engine.Refresh(go);
            }
        }
    }

    public class Collider : Component { public bool enabled { get; set; } = true; }
    public class BoxCollider : Collider { public Vector3 size = Vector3.one; }
    public class ParticleEmitter : Component { public float minEnergy, maxEnergy; }
    public class ParticleSystem : Component { public float startLifetime; }
}
