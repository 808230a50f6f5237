// Stand-in for the Unity engine: turns a prefab asset shipped under Resources (a .prefab file) into
// its objects, as an inactive asset that Instantiate clones. The file is a JSON tree of objects:
//   {"name": "Root", "active": false, "components": {"Class": {"member": value, ...}, ...}, "children": [...]}
// "active" is written only when false. A class is named with its namespace. A value is a number,
// string or bool, {"ref": "Child/Grandchild"} for an object of the same prefab by its path from the
// root ("" is the root), {"asset": "Prefabs/Item"} for another prefab, or an array of these. A
// reference gives the object, its transform or its component, as the member's type asks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    static class Prefab
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        internal static GameObject Load(string path, string file)
        {
            using var doc = JsonDocument.Parse(File.ReadAllText(file));
            var binds = new List<(Component, JsonElement)>();
            var root = Build(doc.RootElement, null, binds);
            foreach (var (c, members) in binds)
                foreach (var m in members.EnumerateObject()) Set(c, m.Name, m.Value, root);
            Engine.Register(path, root);
            return root;
        }

        static GameObject Build(JsonElement e, GameObject parent, List<(Component, JsonElement)> binds)
        {
            var g = new GameObject(e.GetProperty("name").GetString()) { active = parent != null };
            if (parent != null) { g.tr.up = parent.tr; parent.tr.kids.Add(g.tr); }
            if (e.TryGetProperty("active", out var active)) g.active = active.GetBoolean();
            if (e.TryGetProperty("components", out var comps))
                foreach (var c in comps.EnumerateObject())
                {
                    var k = (Component)Activator.CreateInstance(TypeOf(c.Name), true);
                    Engine.Attach(g, k);
                    binds.Add((k, c.Value));
                }
            if (e.TryGetProperty("children", out var kids))
                foreach (var k in kids.EnumerateArray()) Build(k, g, binds);
            return g;
        }

        static Type TypeOf(string name)
        {
            if (types.TryGetValue(name, out var t)) return t;
            var engine = typeof(Object).Assembly.GetName().Name;
            var games = AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetReferencedAssemblies().Any(r => r.Name == engine));
            foreach (var a in games.SelectMany(a => a.GetReferencedAssemblies().Select(Assembly.Load).Prepend(a)).Prepend(typeof(Object).Assembly))
                if ((t = a.GetType(name)) != null) return types[name] = t;
            throw new TypeLoadException("no class " + name);
        }

        static void Set(Component c, string name, JsonElement v, GameObject root)
        {
            for (var t = c.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, Members);
                if (f != null) { f.SetValue(c, Value(v, f.FieldType, root)); return; }
                var p = t.GetProperty(name, Members);
                if (p != null) { p.SetValue(c, Value(v, p.PropertyType, root)); return; }
            }
            throw new MissingMemberException(c.GetType().Name, name);
        }

        static object Value(JsonElement v, Type type, GameObject root)
        {
            switch (v.ValueKind)
            {
                case JsonValueKind.Array:
                    var items = v.EnumerateArray().ToList();
                    var element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                    var list = type.IsArray ? Array.CreateInstance(element, items.Count) : (IList)Activator.CreateInstance(type);
                    for (int i = 0; i < items.Count; i++)
                        if (type.IsArray) list[i] = Value(items[i], element, root); else list.Add(Value(items[i], element, root));
                    return list;
                case JsonValueKind.Object:
                    var g = v.TryGetProperty("asset", out var asset) ? (GameObject)Resources.Load(asset.GetString()) : Find(root, v.GetProperty("ref").GetString());
                    return type.IsInstanceOfType(g) ? g : g.comps.Find(type.IsInstanceOfType);
                case JsonValueKind.String: return v.GetString();
                case JsonValueKind.True: case JsonValueKind.False: return v.GetBoolean();
                default: return type.IsEnum ? Enum.ToObject(type, v.GetInt64()) : Convert.ChangeType(v.GetDouble(), type);
            }
        }

        static GameObject Find(GameObject root, string path)
        {
            var g = root;
            if (path.Length > 0)
                foreach (var name in path.Split('/')) g = g.tr.kids.First(k => k.go.name == name).go;
            return g;
        }
    }
}
