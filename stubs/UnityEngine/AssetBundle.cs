// Stand-in for Unity's AssetBundle (read from the project's plain bundle format) and Resources.
// Bundle file: UTF-8 text; each asset starts with a line "#asset <TypeName> <name>", and the lines up to
// the next "#asset" line are its text (TextAsset.text). Assets of other types are blank objects holding
// only their name, except a GameObject (a prefab): its text lines "x y" are its children's local
// positions. Resources.Load reads a file from a folder as a TextAsset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        class Entry
        {
            public string TypeName;
            public string Name;
            public string Text;
            public Object Instance;
        }

        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();
        readonly List<Entry> m_Entries = new List<Entry>();
        bool m_Unloaded;

        /// <summary>The bundle in the file, named by the file name; null (and an error) if it is missing.</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            AssetBundle bundle = LoadFromMemory(File.ReadAllBytes(path));
            bundle.name = Path.GetFileName(path);
            return bundle;
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            var bundle = new AssetBundle();
            string all = Encoding.UTF8.GetString(binary ?? new byte[0]).TrimStart('\uFEFF');
            string[] lines = all.Replace("\r\n", "\n").Split('\n');
            int count = lines.Length;
            if (count > 0 && lines[count - 1].Length == 0) count--;   // the file's final line break

            Entry current = null;
            var text = new List<string>();
            for (int i = 0; i < count; i++)
            {
                string line = lines[i];
                if (line.StartsWith("#asset ", StringComparison.Ordinal))
                {
                    if (current != null) current.Text = string.Join("\n", text.ToArray());
                    text.Clear();
                    string[] parts = line.Substring(7).Trim().Split(new[] { ' ' }, 2);
                    current = new Entry { TypeName = parts[0], Name = parts.Length > 1 ? parts[1].Trim() : "" };
                    bundle.m_Entries.Add(current);
                }
                else if (current != null) text.Add(line);
            }
            if (current != null) current.Text = string.Join("\n", text.ToArray());
            return bundle;
        }

        public Object[] LoadAllAssets()
        {
            var result = new List<Object>();
            foreach (Entry e in Loaded())
            {
                Object o = Instance(e, ResolveType(e.TypeName) ?? typeof(Object));
                if (o != null) result.Add(o);
            }
            return result.ToArray();
        }

        public T[] LoadAllAssets<T>() where T : Object
        {
            var result = new List<T>();
            foreach (Entry e in Loaded())
            {
                if (!Matches(e, typeof(T))) continue;
                T o = Instance(e, typeof(T)) as T;
                if (o != null) result.Add(o);
            }
            return result.ToArray();
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return LoadAsset(name, typeof(T)) as T;
        }

        public Object LoadAsset(string name, Type type)
        {
            foreach (Entry e in Loaded())
                if (e.Name == name && Matches(e, type)) return Instance(e, type);
            return null;
        }

        /// <summary>The bundle object is destroyed (compares equal to null); with true, its loaded assets too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            m_Unloaded = true;
            m_Destroyed = true;
            if (!unloadAllLoadedObjects) return;
            foreach (Entry e in m_Entries)
                if (e.Instance != null) e.Instance.m_Destroyed = true;
        }

        List<Entry> Loaded()
        {
            if (m_Unloaded) Debug.LogError("AssetBundle " + name + " was unloaded.");
            return m_Unloaded ? new List<Entry>() : m_Entries;
        }

        static bool Matches(Entry e, Type type)
        {
            if (type == typeof(Object) || e.TypeName == type.Name) return true;
            Type t = ResolveType(e.TypeName);
            return t != null && type.IsAssignableFrom(t);
        }

        static Object Instance(Entry e, Type type)
        {
            if (e.Instance != null && type.IsInstanceOfType(e.Instance)) return e.Instance;
            if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
            {
                Type t = ResolveType(e.TypeName);
                if (t == null || !type.IsAssignableFrom(t)) return null;
                type = t;
            }
            Object o = (Object)Activator.CreateInstance(type);
            o.name = e.Name;
            TextAsset ta = o as TextAsset;
            if (ta != null) ta.text = e.Text;
            GameObject go = o as GameObject;
            if (go != null)
            {
                // A prefab, out of the scene; each text line "x y" is a child at that local position.
                go.prefabAsset = true;
                foreach (string line in e.Text.Split('\n'))
                {
                    string[] xy = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (xy.Length < 2) continue;
                    var child = new GameObject(go.transform.childCount.ToString());
                    child.transform.SetParent(go.transform, false);
                    child.transform.localPosition = new Vector3(float.Parse(xy[0], System.Globalization.CultureInfo.InvariantCulture),
                                                                float.Parse(xy[1], System.Globalization.CultureInfo.InvariantCulture), 0f);
                }
            }
            if (e.Instance == null) e.Instance = o;
            return o;
        }

        /// <summary>The Object type with that class name in the loaded assemblies (UnityEngine's first).</summary>
        static Type ResolveType(string typeName)
        {
            Type found;
            if (s_Types.TryGetValue(typeName, out found)) return found;
            found = null;
            foreach (Type t in typeof(Object).Assembly.GetTypes())
                if (t.Name == typeName && typeof(Object).IsAssignableFrom(t)) { found = t; break; }
            if (found == null)
            {
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = asm.GetTypes(); }
                    catch (System.Reflection.ReflectionTypeLoadException ex) { types = ex.Types; }
                    foreach (Type t in types)
                        if (t != null && t.Name == typeName && typeof(Object).IsAssignableFrom(t) && !t.IsAbstract) { found = t; break; }
                    if (found != null) break;
                }
            }
            if (found != null) s_Types[typeName] = found;
            return found;
        }
    }

    public static class Resources
    {
        /// <summary>Stand-in setting (not Unity API): the folder Load reads; default &lt;current directory&gt;/Resources.</summary>
        public static string Folder;

        /// <summary>The file "path" or "path.*" in Folder as a TextAsset (its raw bytes), or null.</summary>
        public static Object Load(string path)
        {
            string folder = Folder ?? Path.Combine(Environment.CurrentDirectory, "Resources");
            string full = Path.Combine(folder, path);
            string dir = Path.GetDirectoryName(full);
            string file = File.Exists(full) ? full : null;
            if (file == null && Directory.Exists(dir))
            {
                string[] matches = Directory.GetFiles(dir, Path.GetFileName(full) + ".*");
                if (matches.Length > 0) file = matches[0];
            }
            if (file == null) return null;
            var asset = new TextAsset { name = Path.GetFileNameWithoutExtension(file) };
            asset.bytes = File.ReadAllBytes(file);
            return asset;
        }
    }
}
