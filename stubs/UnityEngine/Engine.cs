// Stand-in for the Unity engine's player loop (not Unity): the scene's objects, the messages
// Unity sends by name (Awake, OnEnable, Start, Update, LateUpdate, OnPostRender, OnDisable,
// OnDestroy), coroutines, Invoke, Instantiate and Destroy. A host program calls Engine.Frame()
// once a frame; time advances Time.deltaTime a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class State { public bool mAwoken, mStarted; }
        class Invocation { public MonoBehaviour mOwner; public string mMethod; public float mTime; }
        class Routine { public Coroutine mHandle; public Stack<IEnumerator> mStack = new Stack<IEnumerator>(); public float mWaitUntil; public object mWaitFor; public int mStartFrame; }

        static readonly List<GameObject> sObjects = new List<GameObject>();
        static readonly Dictionary<Component, State> sStates = new Dictionary<Component, State>();
        static readonly List<Routine> sRoutines = new List<Routine>();
        static readonly List<Invocation> sInvokes = new List<Invocation>();
        static readonly List<KeyValuePair<Object, float>> sDestroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> sMethods = new Dictionary<string, MethodInfo>();
        static int sSuspend;
        /// True while a scene is built (Load): listeners added then are the scene's own (persistent).
        internal static bool Building { get { return sSuspend > 0; } }

        /// Reports an exception thrown by a script's message; the frame goes on, as in Unity.
        public static Action<Exception> OnException = e => Debug.LogError(e.ToString());

        internal static void Register(GameObject g) { sObjects.Add(g); }
        internal static IEnumerable<GameObject> GameObjects() { return sObjects.Where(g => !g.mDestroyed && !g.mIsAsset).ToArray(); }
        internal static IEnumerable<Object> AllObjects()
        {
            foreach (GameObject g in GameObjects())
            {
                yield return g;
                foreach (Component c in g.mComponents.ToArray()) if (!c.mDestroyed) yield return c;
            }
        }

        /// Creates an asset (a prefab as Resources.Load gives it): not in the scene, no messages.
        public static GameObject CreateAsset(string name)
        {
            sSuspend++;
            try { return MakePrefab(new GameObject(name, false)); } finally { sSuspend--; }
        }

        /// Host: turns an object built in Load (and its children) into a prefab: out of the scene,
        /// no messages; Instantiate clones it into the scene.
        public static GameObject MakePrefab(GameObject g)
        {
            foreach (GameObject x in Hierarchy(g).ToArray()) { x.mIsAsset = true; sObjects.Remove(x); }
            return g;
        }

        /// Host: loads a scene as Unity does: the objects aBuild creates get no messages while it
        /// runs (so their inspector fields can be set first); then every behaviour of an active
        /// object gets Awake and OnEnable, object by object in hierarchy order. Start follows in Frame().
        public static void Load(Action aBuild)
        {
            sSuspend++;
            try { aBuild(); } finally { sSuspend--; }
            foreach (GameObject root in Roots())
                foreach (GameObject x in ActiveHierarchy(root).ToArray())
                    foreach (Component c in x.mComponents.ToArray())
                        if (!c.mDestroyed && x.activeInHierarchy && !StateOf(c).mAwoken) Wake(c);
        }

        /// Host: the scene's root objects (active or not), in the order they were created.
        public static GameObject[] Roots() { return GameObjects().Where(g => g.transform.parent == null).ToArray(); }

        /// Host: unloads everything, as a new start of the program would find it: the scene's objects
        /// (references to them compare equal to null), coroutines, invokes, time, input and the
        /// PlayerPrefs read from the file (read again on next use).
        public static void Reset()
        {
            foreach (GameObject g in sObjects.ToArray())
            {
                foreach (Component c in g.mComponents) c.mDestroyed = true;
                g.mDestroyed = true;
            }
            sObjects.Clear(); sStates.Clear(); sRoutines.Clear(); sInvokes.Clear(); sDestroys.Clear();
            Time.Reset(); Input.Reset(); PlayerPrefs.Forget();
        }

        /// Creates a scene object with a RectTransform, as a UI object in a Unity scene has.
        public static GameObject CreateUIObject(string name, Transform parent)
        {
            var g = new GameObject(name, true);
            if (parent != null) g.transform.SetParent(parent, false);
            return g;
        }

        static State StateOf(Component c)
        {
            State s;
            if (!sStates.TryGetValue(c, out s)) sStates[c] = s = new State();
            return s;
        }

        internal static MethodInfo FindMethod(Type t, string name, int args)
        {
            string key = t.FullName + ":" + name + ":" + args;
            MethodInfo m;
            if (sMethods.TryGetValue(key, out m)) return m;
            for (Type x = t; x != null && m == null; x = x.BaseType)
                m = x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length == args);
            return sMethods[key] = m;
        }

        internal static object CallMessage(Component c, string name, params object[] args)
        {
            MethodInfo m = FindMethod(c.GetType(), name, args.Length);
            if (m == null) return null;
            try
            {
                object r = m.Invoke(c, args);
                if (r is IEnumerator e && c is MonoBehaviour mb) StartCoroutine(mb, e);
                return r;
            }
            catch (TargetInvocationException e) { OnException(e.InnerException); }
            return null;
        }

        /// Calls a method of a script by name with its arguments, as a scene's button or an event does.
        public static object Call(Component c, string name, params object[] args)
        {
            MethodInfo m = FindMethod(c.GetType(), name, args.Length);
            if (m == null) throw new MissingMethodException(c.GetType().Name, name);
            ParameterInfo[] ps = m.GetParameters();
            object[] conv = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
                conv[i] = args[i] is string s && ps[i].ParameterType != typeof(string)
                    ? (ps[i].ParameterType.IsEnum ? Enum.Parse(ps[i].ParameterType, s)
                        : Convert.ChangeType(s, ps[i].ParameterType, System.Globalization.CultureInfo.InvariantCulture))
                    : args[i];
            return CallMessage(c, name, conv);
        }

        static void Wake(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            State s = StateOf(c);
            if (!s.mAwoken) { s.mAwoken = true; CallMessage(c, "Awake"); }
            if (mb.mEnabled && !c.mDestroyed && c.gameObject.activeInHierarchy) CallMessage(c, "OnEnable");
        }

        internal static void ComponentAdded(Component c)
        {
            if (sSuspend == 0 && !c.gameObject.mIsAsset && c.gameObject.activeInHierarchy) Wake(c);
        }

        internal static void EnabledChanged(Behaviour b, bool value)
        {
            if (sSuspend > 0 || b.gameObject.mIsAsset || !(b is MonoBehaviour)) return;
            if (value) Wake(b);
            else if (StateOf(b).mAwoken) CallMessage(b, "OnDisable");
        }

        static IEnumerable<GameObject> Hierarchy(GameObject g)
        {
            yield return g;
            foreach (Transform c in g.transform.mChildren.ToArray())
                foreach (GameObject x in Hierarchy(c.gameObject)) yield return x;
        }

        /// g and the descendants that are active in themselves (a subtree under an inactive child is left out).
        static IEnumerable<GameObject> ActiveHierarchy(GameObject g)
        {
            yield return g;
            foreach (Transform c in g.transform.mChildren.ToArray())
                if (c.gameObject.mActiveSelf)
                    foreach (GameObject x in ActiveHierarchy(c.gameObject)) yield return x;
        }

        internal static void ActivationChanged(GameObject g, bool now)
        {
            if (sSuspend > 0 || g.mIsAsset) return;
            foreach (GameObject x in ActiveHierarchy(g).ToArray())
            {
                if (x.activeInHierarchy != now) continue;
                foreach (Component c in x.mComponents.ToArray())
                {
                    if (c.mDestroyed || !(c is MonoBehaviour mb)) continue;
                    if (now) Wake(c);
                    else
                    {
                        sRoutines.RemoveAll(r => r.mHandle.mOwner == mb);
                        if (mb.mEnabled && StateOf(c).mAwoken) CallMessage(c, "OnDisable");
                    }
                }
            }
        }

        internal static void ScheduleDestroy(Object o, float delay) { sDestroys.Add(new KeyValuePair<Object, float>(o, Time.time + delay)); }

        internal static void DestroyNow(Object o)
        {
            if (o.mDestroyed) return;
            if (o is GameObject g)
            {
                foreach (GameObject x in Hierarchy(g).Reverse().ToArray())
                {
                    foreach (Component c in x.mComponents.ToArray()) DestroyComponent(c, x.activeInHierarchy);
                    x.mDestroyed = true;
                }
                if (g.transform.parent != null) g.transform.parent.mChildren.Remove(g.transform);
                sObjects.RemoveAll(x => x.mDestroyed);
            }
            else if (o is Component c && !(o is Transform))
            {
                DestroyComponent(c, c.gameObject.activeInHierarchy);
                c.gameObject.mComponents.Remove(c);
            }
            else o.mDestroyed = true;
        }

        static void DestroyComponent(Component c, bool active)
        {
            if (c is MonoBehaviour mb && sStates.ContainsKey(c) && sStates[c].mAwoken)
            {
                sRoutines.RemoveAll(r => r.mHandle.mOwner == mb);
                if (active && mb.mEnabled) CallMessage(c, "OnDisable");
                CallMessage(c, "OnDestroy");
            }
            c.mDestroyed = true;
            sStates.Remove(c);
            sInvokes.RemoveAll(i => i.mOwner == c);
        }

        static readonly MethodInfo sMemberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        internal static Object Clone(Object original, Transform parent)
        {
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>();
            sSuspend++;
            GameObject copy;
            try
            {
                copy = CloneTree(src, map);
                copy.name = src.name + "(Clone)";
                foreach (object o in map.Values.ToArray())
                    if (o is Component c && !(c is Transform)) FixFields(c, map);
            }
            finally { sSuspend--; }
            if (parent != null) copy.transform.SetParent(parent, false);
            if (copy.activeInHierarchy)
                foreach (GameObject x in Hierarchy(copy).ToArray())
                    if (x.activeInHierarchy) foreach (Component c in x.mComponents.ToArray()) Wake(c);
            return (Object)map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var g = new GameObject(src.name, src.transform is RectTransform);
            g.mActiveSelf = src.mActiveSelf; g.tag = src.tag; g.layer = src.layer;
            map[src] = g;
            map[src.transform] = g.transform;
            foreach (FieldInfo f in Fields(src.transform.GetType()))
                if (f.DeclaringType != typeof(Component) && f.DeclaringType != typeof(Object) && f.Name != "mChildren" && f.Name != "mParent")
                    f.SetValue(g.transform, f.GetValue(src.transform));
            foreach (Component c in src.mComponents)
            {
                if (c is Transform || c.mDestroyed) continue;
                // MemberwiseClone copies every field, private and non-serialized ones too, and a
                // plain object held in a field stays shared with the original, since FixFields
                // only remaps scene objects and copies arrays and lists; Unity's Instantiate
                // copies only serialized fields and gives serializable class fields their own
                // copies.
                var cc = (Component)sMemberwiseClone.Invoke(c, null);
                cc.gameObject = g;
                g.mComponents.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in src.transform.mChildren)
                CloneTree(child.gameObject, map).transform.SetParent(g.transform, false);
            return g;
        }

        static IEnumerable<FieldInfo> Fields(Type t)
        {
            for (Type x = t; x != null && x != typeof(object); x = x.BaseType)
                foreach (FieldInfo f in x.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }

        static void FixFields(Component c, Dictionary<object, object> map)
        {
            foreach (FieldInfo f in Fields(c.GetType()))
            {
                if (f.DeclaringType == typeof(Component) || f.DeclaringType == typeof(Object)) continue;
                object v = f.GetValue(c);
                if (v == null || f.IsInitOnly) continue;
                if (v is Object o) { if (map.ContainsKey(o)) f.SetValue(c, map[o]); }
                else if (v is Array a && !(v is string))
                {
                    var na = (Array)a.Clone();
                    for (int i = 0; i < na.Length; i++) { object e = na.GetValue(i); if (e != null && map.ContainsKey(e)) na.SetValue(map[e], i); }
                    f.SetValue(c, na);
                }
                else if (v is IList l && v.GetType().IsGenericType)
                {
                    var nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (object e in l) nl.Add(e != null && map.ContainsKey(e) ? map[e] : e);
                    f.SetValue(c, nl);
                }
                else if (v is Events.UnityEventBase ev) f.SetValue(c, ev.CopyPersistent(x => map.ContainsKey(x) ? map[x] : x));
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var r = new Routine { mHandle = new Coroutine { mRoutine = routine, mOwner = owner }, mStartFrame = Time.frameCount };
            r.mStack.Push(routine);
            if (Step(r)) sRoutines.Add(r);
            return r.mHandle;
        }
        /// <summary>
        /// The owner argument is ignored, so a running coroutine on this enumerator is stopped
        /// whoever started it; Unity's StopCoroutine stops only those of the behaviour it is called
        /// on.
        /// </summary>
        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine) { foreach (Routine r in sRoutines) if (r.mHandle.mRoutine == routine) r.mHandle.mDone = true; }
        internal static void StopAllCoroutines(MonoBehaviour owner) { foreach (Routine r in sRoutines) if (r.mHandle.mOwner == owner) r.mHandle.mDone = true; }

        /// Runs a coroutine until it waits; false when it has ended.
        static bool Step(Routine r)
        {
            while (!r.mHandle.mDone)
            {
                if (r.mWaitFor is Coroutine co && !co.mDone) return true;
                if (r.mWaitFor is WWW w) w.Wait();
                if (r.mWaitUntil > Time.time + 1e-4f) return true;
                r.mWaitFor = null; r.mWaitUntil = 0;
                if (r.mStack.Count == 0) break;
                IEnumerator top = r.mStack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { OnException(e); break; }
                if (!more) { r.mStack.Pop(); continue; }
                object cur = top.Current;
                if (cur is WaitForSeconds ws) { r.mWaitUntil = Time.time + ws.mSeconds; return true; }
                if (cur is IEnumerator e2) { r.mStack.Push(e2); continue; }
                if (cur is Coroutine) { r.mWaitFor = cur; continue; }
                if (cur is WWW) { r.mWaitFor = cur; return true; }   // the answer comes in a later frame, as in Unity
                // Any other yielded value, null or a WaitForEndOfFrame alike, resumes in the next
                // frame's coroutine pass after Update; Unity resumes a WaitForEndOfFrame at the
                // end of the same frame.
                return true;
            }
            r.mHandle.mDone = true;
            return false;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time)
        {
            sInvokes.Add(new Invocation { mOwner = owner, mMethod = method, mTime = Time.time + time });
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            return GameObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.mComponents.OfType<MonoBehaviour>()).Where(b => b.mEnabled && !b.mDestroyed).ToArray();
        }

        /// One frame of the player loop.
        public static void Frame()
        {
            foreach (MonoBehaviour b in Running())
            {
                State s = StateOf(b);
                if (!s.mStarted && !b.mDestroyed && b.isActiveAndEnabled) { s.mStarted = true; CallMessage(b, "Start"); }
            }
            foreach (MonoBehaviour b in Running())
                if (StateOf(b).mStarted && !b.mDestroyed && b.isActiveAndEnabled) CallMessage(b, "Update");
            foreach (Invocation i in sInvokes.Where(i => i.mTime <= Time.time + 1e-4f).ToArray())
            {
                sInvokes.Remove(i);
                if (!i.mOwner.mDestroyed) CallMessage(i.mOwner, i.mMethod);
            }
            foreach (Routine r in sRoutines.ToArray())
                if (r.mStartFrame != Time.frameCount && !Step(r)) sRoutines.Remove(r);
            foreach (MonoBehaviour b in Running())
                if (StateOf(b).mStarted && !b.mDestroyed && b.isActiveAndEnabled) CallMessage(b, "LateUpdate");
            foreach (Camera cam in GameObjects().SelectMany(g => g.mComponents.OfType<Camera>()).Where(c => c.isActiveAndEnabled).ToArray())
                foreach (MonoBehaviour b in cam.gameObject.mComponents.OfType<MonoBehaviour>().ToArray())
                    if (b.isActiveAndEnabled) CallMessage(b, "OnPostRender");
            // Scheduled destroys run at the frame's end, after the OnPostRender pass; Unity
            // finishes a Destroy before rendering.
            foreach (var d in sDestroys.Where(d => d.Value <= Time.time + 1e-4f).ToArray())
            {
                sDestroys.Remove(d);
                DestroyNow(d.Key);
            }
            Input.EndFrame();
            Time.Advance();
        }
    }
}
