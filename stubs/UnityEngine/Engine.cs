// Stand-in for the Unity engine: the player loop (host API), Resources, PlayerPrefs, Time, Debug, Mathf.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    // Host API: does the Unity player's part (frames, reset).
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> behaviours = new List<Component>();
        internal static readonly List<(Object obj, float time)> pending = new List<(Object, float)>();
        internal static readonly Dictionary<string, GameObject> assets = new Dictionary<string, GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // Keeps a loaded prefab under its path as an inactive asset, which Instantiate clones.
        internal static void Register(string path, GameObject prefab)
        {
            assets[path] = prefab;
            foreach (var g in Tree(prefab))
            {
                g.asset = true;
                foreach (var c in g.comps) c.on = false;
            }
            prefab.active = true;
        }

        public static void RunFrame()
        {
            behaviours.RemoveAll(b => b.state == 2);
            objects.RemoveAll(g => g.state == 2);
            for (bool again = true; again;)
            {
                again = false;
                foreach (var b in behaviours.ToArray())
                    if (b.on && !b.started) { b.started = again = true; Call(b, "Start"); }
            }
            // Only Start and Update are sent each frame, unlike Unity's player loop, which also
            // runs FixedUpdate, LateUpdate and coroutines.
            foreach (var b in behaviours.ToArray())
                if (b.on && b.started) Call(b, "Update");
            foreach (var p in pending.ToArray())
                if (p.time <= Time.time + 1e-4f) { pending.Remove(p); Kill(p.obj); }
            Time.frame++;
        }

        public static void RunFrames(int n) { for (int i = 0; i < n; i++) RunFrame(); }

        public static void Reset()
        {
            foreach (var g in objects.ToArray()) if (!g.asset) Kill(g);
            objects.Clear(); behaviours.Clear(); pending.Clear(); assets.Clear();
            PlayerPrefs.prefs.Clear();
            Time.frame = 0;
        }

        internal static List<GameObject> Tree(GameObject g, bool all = true, List<GameObject> r = null)
        {
            r ??= new List<GameObject>();
            r.Add(g);
            foreach (var k in g.tr.kids) if (all || k.go.active) Tree(k.go, all, r);
            return r;
        }

        internal static void Attach(GameObject g, Component c)
        {
            c.go = g;
            g.comps.Add(c);
            if (c is MonoBehaviour) behaviours.Add(c);
        }

        // Brings lifecycle state in line with active/enabled: Awake once, then OnEnable/OnDisable on change.
        internal static void Refresh(GameObject g)
        {
            foreach (var o in Tree(g)) foreach (var c in o.comps.ToArray()) Refresh(c);
        }
        internal static void Refresh(Component c)
        {
            var g = c.go;
            if (!(c is MonoBehaviour b) || c.state != 0 || g.state != 0 || g.asset) return;
            if (!c.awoken && g.activeInHierarchy) { c.awoken = true; Call(c, "Awake"); }
            bool on = c.awoken && c.state == 0 && g.activeInHierarchy && b.enabled;
            if (on != c.on) { c.on = on; Call(c, on ? "OnEnable" : "OnDisable"); }
        }

        internal static void Kill(Object o)
        {
            if (o is null || o.state != 0) return;
            // Destroying a Transform here destroys its whole game object, unlike Unity, which
            // refuses to destroy a Transform and logs an error instead.
            if (o is Transform t) o = t.go;
            if (o is GameObject g)
            {
                var all = Tree(g);
                foreach (var x in all) x.state = 1;
                foreach (var x in all) foreach (var c in x.comps.ToArray()) Disable(c);
                foreach (var x in all) foreach (var c in x.comps.ToArray()) Gone(c);
                g.tr.up?.kids.Remove(g.tr);
                foreach (var x in all) x.state = 2;
            }
            else if (o is Component c) { Disable(c); Gone(c); c.go.comps.Remove(c); }
            else o.state = 2;
        }
        static void Disable(Component c) { if (c.on) { c.on = false; Call(c, "OnDisable"); } }
        static void Gone(Component c)
        {
            if (c.state != 0) return;
            c.state = 1;
            if (c.awoken) Call(c, "OnDestroy");
            c.state = 2;
        }

        internal static Object Clone(Object original)
        {
            var src = original is Component oc ? oc.go : (GameObject)original;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var root = Copy(src, null, map);
            root.name = src.name + "(Clone)";
            foreach (var pair in map)
            {
                if (!(pair.Key is Component from) || from is Transform) continue;
                // Every instance field, public or private, is copied here, unlike Unity, whose
                // Instantiate copies only serialized fields.
                for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(pair.Value, Remap(f.GetValue(from), map));
            }
            root.SetActive(src.active);
            return map[original];
        }
        static GameObject Copy(GameObject g, Transform parent, Dictionary<Object, Object> map)
        {
            var n = new GameObject(g.name) { active = parent != null && g.active };
            n.tr.up = parent;
            parent?.kids.Add(n.tr);
            n.tr.localPosition = g.tr.localPosition; n.tr.localScale = g.tr.localScale; n.tr.localRotation = g.tr.localRotation;
            map[g] = n; map[g.tr] = n.tr;
            foreach (var c in g.comps)
            {
                if (c is Transform || c.state == 2) continue;
                var k = (Component)Activator.CreateInstance(c.GetType(), true);
                Attach(n, k);
                map[c] = k;
            }
            foreach (var k in g.tr.kids) if (k.go.state != 2) Copy(k.go, n.tr, map);
            return n;
        }
        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            var type = v?.GetType();
            if (v is Array a && typeof(Object).IsAssignableFrom(type.GetElementType()))
            {
                var r = (Array)a.Clone();
                for (int i = 0; i < r.Length; i++) r.SetValue(Remap(r.GetValue(i), map), i);
                return r;
            }
            if (v is IList l && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)
                && typeof(Object).IsAssignableFrom(type.GetGenericArguments()[0]))
            {
                var r = (IList)Activator.CreateInstance(type);
                foreach (var e in l) r.Add(Remap(e, map));
                return r;
            }
            return v;
        }

        // Most derived instance method of that name (no parameters or one), public or not, in game classes.
        internal static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; m == null && t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                foreach (var x in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (x.Name == name && !x.IsGenericMethodDefinition && x.GetParameters().Length <= 1 && (m == null || x.GetParameters().Length == 1))
                        m = x;
            return methods[(type, name)] = m;
        }
        internal static void Invoke(MethodInfo m, object target, object[] args)
        {
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
        static void Call(Component c, string name)
        {
            var m = Find(c.GetType(), name);
            // A message method that returns IEnumerator is called, but its iterator is never
            // stepped, so its body does not run, unlike Unity, which runs such a Start as a
            // coroutine.
            if (m != null && m.GetParameters().Length == 0) Invoke(m, c, null);
        }
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            if (Engine.assets.TryGetValue(path, out var g)) return g;
            // Unlike Unity, which loads from the built asset data, this looks for a file in a
            // Resources folder beside the running program whose name without extension matches the
            // last path part.
            var full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string dir = Path.GetDirectoryName(full), stem = Path.GetFileName(full);
            if (Directory.Exists(dir))
                foreach (var f in Directory.GetFiles(dir))
                    if (Path.GetFileNameWithoutExtension(f) == stem)
                        return f.EndsWith(".prefab") ? Prefab.Load(path, f) : new TextAsset { name = stem, text = File.ReadAllText(f) };
            return null;
        }
    }

    public class TextAsset : Object { public string text { get; internal set; } }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, string> prefs = new Dictionary<string, string>();
        public static void SetString(string key, string value) => prefs[key] = value;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => prefs.TryGetValue(key, out var v) ? v : defaultValue;
        /// <summary>
        /// Values live only in memory and Engine.Reset clears them, so this does nothing, unlike
        /// Unity, which writes the values to disk.
        /// </summary>
        public static void Save() { }
    }

    public static class Time
    {
        internal static int frame;
        /// <summary>
        /// Time here advances a fixed 0.05 seconds per RunFrame, so frame 20 gives 1.0, unlike
        /// Unity, which measures real elapsed time.
        /// </summary>
        public static float time => frame * 0.05f;
        public static float deltaTime => 0.05f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogWarning(object message) => Console.Error.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
    }

    public static class Mathf
    {
        public static int Abs(int value) => Math.Abs(value);
        public static float Max(float a, float b) => Math.Max(a, b);
        public static float Abs(float value) => Math.Abs(value);
    }
}
