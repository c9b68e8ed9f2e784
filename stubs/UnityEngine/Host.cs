// Stand-in for the Unity engine's loop, and the host's side of it for the example and the tests:
// build a scene (Awake deferred), register scenes and assets, run frames of a fixed step, tap,
// make two objects touch, reset everything. No rendering, no physics: the host places objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        class Invocation { public MonoBehaviour target; public string method; public float at, repeat; }

        public static float step = 0.02f;
        public static readonly List<string> Log = new List<string>();
        public static List<string> Drawn = new List<string>();

        static List<string> drawing;
        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static readonly HashSet<Component> awoken = new HashSet<Component>(), started = new HashSet<Component>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static readonly Dictionary<Type, FieldInfo[]> fields = new Dictionary<Type, FieldInfo[]>();
        static int building;
        static bool makingAsset, tapped;

        public static void Reset()
        {
            foreach (GameObject g in scene) g.destroyed = true;
            scene.Clear(); scenes.Clear(); assets.Clear(); awoken.Clear(); started.Clear();
            doomed.Clear(); invokes.Clear(); Log.Clear(); Drawn = new List<string>();
            building = 0; makingAsset = tapped = false;
            Time.time = Time.deltaTime = 0; Time.timeScale = 1;
            Input.down = false;
            PlayerPrefs.values.Clear();
            QualitySettings.pixelLightCount = 0;
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
            GUI.skin = null; GUI.depth = 0; GUI.color = Color.white;
        }

        public static void Print(string line) { Log.Add(line); Console.WriteLine(line); }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        // objects made by build are an asset: not in the scene, no Find, no Awake, no Update
        public static void RegisterAsset(string path, Func<Object> build)
        {
            makingAsset = true;
            try { assets[path] = build(); } finally { makingAsset = false; }
        }

        internal static Object Asset(string path) { Object o; return assets.TryGetValue(path, out o) ? o : null; }

        // objects made by build get their Awake once all are made, in the order they were made
        public static void Build(Action build)
        {
            building++;
            try { build(); } finally { building--; }
            if (building == 0) foreach (GameObject g in scene.ToArray()) WakeOne(g);
        }

        /// <summary>
        /// Unlike Unity, where a scene loaded this way finishes loading in the next frame, this
        /// stub builds the new scene at once. The old objects are only flagged destroyed, and no
        /// OnDestroy is called on them.
        /// </summary>
        internal static void LoadScene(string name)
        {
            Action build;
            if (!scenes.TryGetValue(name, out build)) { Print("scene \"" + name + "\" is not part of these files"); return; }
            Print("scene: " + name);
            foreach (GameObject g in scene) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
            scene.Clear(); invokes.Clear();
            Build(build);
        }

        internal static IEnumerable<GameObject> Scene() { return scene.Where(g => g); }

        internal static void Add(GameObject g)
        {
            if (makingAsset) g.isAsset = true;
            else scene.Add(g);
        }

        internal static void WakeOne(GameObject g)
        {
            if (building > 0 || g.isAsset || !g || !g.activeInHierarchy) return;
            foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour && awoken.Add(c)) Call(c, "Awake");
        }

        internal static void WakeTree(GameObject g)
        {
            WakeOne(g);
            foreach (Transform t in g.transform) WakeTree(t.gameObject);
        }

        public static void Tap() { tapped = true; }

        public static void Wait(float seconds)
        {
            for (int i = Mathf.RoundToInt(seconds / step); i > 0; i--) Frame();
        }

        /// <summary>
        /// FixedUpdate runs exactly once per frame here. In Unity it runs zero, one or several
        /// times per frame, depending on how the fixed timestep compares with the frame time.
        /// OnEnable and OnDisable are never called by this stub, though Unity sends both.
        /// </summary>
        public static void Frame()
        {
            Input.down = tapped; tapped = false;
            Time.deltaTime = step * Time.timeScale;
            Time.time += Time.deltaTime;
            MonoBehaviour[] live = Scene().SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(awoken.Contains).ToArray();
            foreach (MonoBehaviour b in live) if (Runs(b) && started.Add(b)) Call(b, "Start");
            Each(live, "FixedUpdate");
            Each(live, "Update");
            RunInvokes();
            Each(live, "LateUpdate");
            drawing = new List<string>();
            Each(live, "OnGUI");
            foreach (UI.Text t in live.OfType<UI.Text>()) if (Runs(t)) Draw(t.text);
            if (!drawing.SequenceEqual(Drawn))
            {
                Print("screen:");
                foreach (string s in drawing) Print("  " + s);
            }
            Drawn = drawing; drawing = null;
            Input.down = false;
            Flush();
        }

        static bool Runs(MonoBehaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

        static void Each(MonoBehaviour[] live, string method)
        {
            foreach (MonoBehaviour b in live) if (Runs(b) && started.Contains(b)) Call(b, method);
        }

        internal static void Draw(string text) { if (drawing != null && !string.IsNullOrEmpty(text)) drawing.Add(text); }

        // calls a script's method by name, private ones and those of its base classes too, as Unity does
        internal static bool Call(Component c, string method, params object[] args)
        {
            string key = c.GetType().FullName + "." + method + "/" + args.Length;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = c.GetType(); m == null && t.Assembly != typeof(Host).Assembly; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                methods[key] = m;
            }
            if (m == null) return false;
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e) { Print("error in " + c.GetType().Name + "." + method + ": " + e.InnerException.Message + e.InnerException.StackTrace.Split('\n')[0]); }
            return true;
        }

        internal static void AddInvoke(MonoBehaviour b, string method, float time, float repeat)
        {
            invokes.Add(new Invocation { target = b, method = method, at = Time.time + time, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour b)
        {
            invokes.RemoveAll(i => i.target == b);
        }

        static void RunInvokes()
        {
            foreach (Invocation i in invokes.Where(i => i.at <= Time.time).OrderBy(i => i.at).ToList())
            {
                if (!invokes.Contains(i)) continue;
                if (i.repeat > 0) i.at += i.repeat; else invokes.Remove(i);
                if (i.target) Call(i.target, i.method);
            }
        }

        // the host says which two objects touch; their scripts get the callbacks Unity would send
        public static void Touch(GameObject a, GameObject b)
        {
            Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
            if (!ca || !cb) { Print((ca ? b : a).name + " has no collider"); return; }
            bool trigger = ca.isTrigger || cb.isTrigger;
            foreach (MonoBehaviour s in a.GetComponents<MonoBehaviour>())
                Call(s, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)cb : new Collision(b));
            foreach (MonoBehaviour s in b.GetComponents<MonoBehaviour>())
                Call(s, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)ca : new Collision(a));
        }

        internal static void Destroy(Object o) { if (o) doomed.Add(o); }

        /// <summary>
        /// Destroyed objects and components are removed without any OnDestroy call, which Unity
        /// would make on each destroyed script.
        /// </summary>
        static void Flush()
        {
            foreach (Object o in doomed.ToArray())
            {
                GameObject g = o as GameObject;
                if (g) Remove(g);
                else if (o && !(o is Transform))
                {
                    o.destroyed = true;
                    ((Component)o).go.components.Remove((Component)o);
                }
            }
            doomed.Clear();
        }

        static void Remove(GameObject g)
        {
            if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
            foreach (Transform t in g.transform) Remove(t.gameObject);
            g.destroyed = true;
            foreach (Component c in g.components) c.destroyed = true;
            scene.Remove(g);
        }

        // Instantiate: copies the whole hierarchy, every component's fields, and points references
        // that lead inside the copied hierarchy at the copies; Awake runs before it returns
        internal static T Clone<T>(T original, Vector3? position, Quaternion rotation) where T : Object
        {
            GameObject root = original as GameObject ?? ((Component)(Object)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<GameObject> made = new List<GameObject>();
            Collect(root, map, made);
            foreach (Object copy in map.Values)
                foreach (FieldInfo f in Fields(copy.GetType())) f.SetValue(copy, Map(f.GetValue(copy), map));
            GameObject top = (GameObject)map[root];
            top.name = root.name + "(Clone)";
            top.transform.parentT = null;
            if (position.HasValue) { top.transform.position = position.Value; top.transform.rotation = rotation; }
            foreach (GameObject g in made) { g.isAsset = false; Add(g); }
            foreach (GameObject g in made) WakeOne(g);
            return (T)map[original];
        }

        static void Collect(GameObject g, Dictionary<Object, Object> map, List<GameObject> made)
        {
            if (!g) return;
            made.Add((GameObject)(map[g] = g.Copy()));
            foreach (Component c in g.components) map[c] = c.Copy();
            foreach (Transform t in g.transform) Collect(t.gameObject, map, made);
        }

        static object Map(object v, Dictionary<Object, Object> map)
        {
            Object o = v as Object;
            Object copy;
            if (!ReferenceEquals(o, null)) return map.TryGetValue(o, out copy) ? copy : o;
            System.Collections.IList list = v as System.Collections.IList;
            if (list == null || !v.GetType().IsArray && !v.GetType().IsGenericType) return v;
            System.Collections.IList result = v is Array ? (System.Collections.IList)((Array)v).Clone() : (System.Collections.IList)Activator.CreateInstance(v.GetType());
            for (int i = 0; i < list.Count; i++)
                if (v is Array) result[i] = Map(list[i], map); else result.Add(Map(list[i], map));
            return result;
        }

        static FieldInfo[] Fields(Type type)
        {
            FieldInfo[] all;
            if (!fields.TryGetValue(type, out all))
            {
                List<FieldInfo> found = new List<FieldInfo>();
                for (Type t = type; t != null; t = t.BaseType)
                    found.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
                fields[type] = all = found.ToArray();
            }
            return all;
        }
    }
}
