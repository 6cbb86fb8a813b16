// Stand-in for the Unity player's runtime: the object registry, Awake/Start/Update message calls,
// the frame loop with fixed steps, coroutines, delayed destroys and scene loads. The host drives it
// with Engine.Frame(); the scripts reach it only through Unity's own API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameStep = 1f / 60f;
        public const float FixedStep = 0.02f;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        /// <summary>While true, AddComponent defers Awake until the scene is built.</summary>
        public static bool Building;
        /// <summary>Builds a scene's objects by name; false when there is no builder for it.</summary>
        public static Func<string, bool> SceneBuilder = name => false;
        public static readonly string[] BuildScenes = { "SplashScreen", "MainMenu" };
        public static string ActiveScene = "";
        public static string PendingScene;

        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object target, float at)> destroys = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static float fixedAccumulator;

        public static void Reset(int seed)
        {
            foreach (GameObject go in Objects.ToList()) go.destroyed = true;
            Objects.Clear();
            coroutines.Clear();
            destroys.Clear();
            fixedAccumulator = 0f;
            PendingScene = null;
            ActiveScene = "";
            Time.Reset();
            Input.Reset();
            Physics.Reset();
            Random.InitState(seed);
        }

        /// <summary>Calls a message such as "Update" on a component, if its type has one.</summary>
        public static void Send(Component c, string message, params object[] args)
        {
            MethodInfo method = Method(c.GetType(), message, args.Length);
            // As in Unity, a script's exception is logged and the frame goes on.
            try { method?.Invoke(c, args); }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + " in " + c.GetType().Name + "." + message + ": " + e.InnerException.Message);
            }
        }

        internal static MethodInfo Method(Type type, string message, int argCount)
        {
            if (messages.TryGetValue((type, message), out MethodInfo cached)) return cached;
            MethodInfo found = null;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == argCount);
            messages[(type, message)] = found;
            return found;
        }

        public static void SendToObject(GameObject go, string message, params object[] args)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
                if (!b.destroyed && b.enabled && go.activeInHierarchy) Send(b, message, args);
        }

        internal static void AwakeComponent(Component c)
        {
            if (c is MonoBehaviour b && !b.awoken && !b.destroyed)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
        }

        internal static void AwakeTree(GameObject go)
        {
            if (Building || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToList()) AwakeComponent(c);
            foreach (Transform child in go.transform.children.ToList()) AwakeTree(child.gameObject);
        }

        /// <summary>Ends a scene build: every object made active gets its Awake.</summary>
        public static void FinishBuilding()
        {
            Building = false;
            foreach (GameObject go in Objects.ToList())
                if (go.transform.parent == null) AwakeTree(go);
        }

        static bool Live(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        static List<MonoBehaviour> Behaviours() =>
            Objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>Runs one frame of 1/60 s times Time.timeScale.</summary>
        public static void Frame()
        {
            float step = FrameStep * Time.timeScale;
            fixedAccumulator += step;
            while (fixedAccumulator >= FixedStep - 1e-6f)
            {
                fixedAccumulator -= FixedStep;
                Time.deltaTime = FixedStep;
                foreach (MonoBehaviour b in Behaviours())
                    if (Live(b) && b.started) Send(b, "FixedUpdate");
                Physics.Step(FixedStep);
            }
            Time.deltaTime = step;
            Time.time += step;
            for (bool again = true; again;)
            {
                again = false;
                foreach (MonoBehaviour b in Behaviours())
                    if (Live(b) && !b.started)
                    {
                        b.started = true;
                        again = true;
                        Send(b, "Start");
                    }
            }
            foreach (MonoBehaviour b in Behaviours())
                if (Live(b) && b.started) Send(b, "Update");
            StepCoroutines();
            foreach (MonoBehaviour b in Behaviours())
                if (Live(b) && b.started) Send(b, "LateUpdate");
            Input.EndFrame();
            EndOfFrame();
        }

        public static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e)
            {
                Debug.Log(e.GetType().Name + " in a coroutine of " + co.owner.GetType().Name + ": " + e.Message);
                more = false;
            }
            if (!more)
            {
                co.done = true;
                return;
            }
            co.waiting = co.routine.Current;
            // Only WaitForSeconds is waited on here; any other yielded value, a nested IEnumerator
            // or a Coroutine included, resumes the routine on the next frame, whereas Unity waits
            // for a yielded coroutine to finish.
            if (co.waiting is WaitForSeconds wait) co.resumeAt = Time.time + wait.seconds;
        }

        static void StepCoroutines()
        {
            foreach (Coroutine co in coroutines.ToList())
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
                {
                    co.done = true;
                    continue;
                }
                if (co.waiting is WaitForSeconds && Time.time < co.resumeAt - 1e-4f) continue;
                Advance(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void Destroy(Object target, float delay)
        {
            if (ReferenceEquals(target, null)) return;
            destroys.Add((target, Time.time + delay));
        }

        static void EndOfFrame()
        {
            DueDestroys();
            LoadPendingScene();
        }

        static void DueDestroys()
        {
            foreach (var entry in destroys.ToList())
            {
                if (entry.at > Time.time + 1e-4f) continue;
                destroys.Remove(entry);
                DestroyNow(entry.target);
            }
        }

        /// <summary>Unity's scene load: all but the objects kept by DontDestroyOnLoad go, then the new scene is built.</summary>
        public static void LoadPendingScene()
        {
            if (PendingScene != null)
            {
                string scene = PendingScene;
                PendingScene = null;
                foreach (GameObject go in Objects.ToList())
                    if (go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
                destroys.RemoveAll(d => d.target.destroyed);
                ActiveScene = scene;
                Building = true;
                bool built;
                try { built = SceneBuilder(scene); }
                finally { FinishBuilding(); }
                if (!built) Debug.Log("Scene \"" + scene + "\" has no builder in this host yet");
                // What the new scene's Awake destroyed goes before its first frame.
                DueDestroys();
            }
        }

        static void DestroyNow(Object target)
        {
            // A Transform given to Destroy passes through both branches and is left as it is,
            // while Unity refuses it with an error.
            if (target.destroyed) return;
            if (target is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                go.destroyed = true;
                foreach (Component c in go.components.ToList())
                {
                    // As in Unity, a script that woke gets OnDestroy as its object goes.
                    if (c is MonoBehaviour b && b.awoken) Send(b, "OnDestroy");
                    c.destroyed = true;
                }
                go.transform.parent?.children.Remove(go.transform);
                Objects.Remove(go);
            }
            else if (target is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour b && b.awoken) Send(b, "OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        /// <summary>
        /// Unity's Instantiate: copies the object, its components with their field values and its
        /// children, pointing references inside the copied hierarchy at the copies.
        /// </summary>
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            bool wasBuilding = Building;
            Building = true;
            GameObject copy = CopyTree(source, null, map);
            copy.name = source.name + "(Clone)";
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            foreach (Object o in map.Values)
                if (o is Component c && !(c is Transform)) Remap(c, map);
            Building = wasBuilding;
            AwakeTree(copy);
            return original is GameObject ? copy : map[original];
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag, activeSelfValue = source.activeSelfValue };
            map[source] = copy;
            map[source.transform] = copy.transform;
            Transform t = copy.transform;
            if (parent != null)
            {
                parent.children.Add(t);
                t.parentValue = parent;
                t.localPosition = source.transform.localPosition;
                t.localRotation = source.transform.localRotation;
            }
            else
            {
                t.localPosition = source.transform.position;
                t.localRotation = source.transform.rotation;
            }
            t.localScale = parent == null ? source.transform.lossyScale : source.transform.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                // MemberwiseClone copies every field, private and non-serialized ones included,
                // and Remap retargets those too; Unity's Instantiate copies only serialized fields
                // and leaves the rest at their initial values.
                Component cc = c.ShallowCopy();
                if (cc is MonoBehaviour b) { b.awoken = false; b.started = false; }
                cc.PrepareCopy();
                copy.Attach(cc);
                map[c] = cc;
            }
            foreach (Transform child in source.transform.children) CopyTree(child.gameObject, t, map);
            return copy;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            // Only fields that hold one Object or an Object array are retargeted, so references
            // inside a List keep pointing at the original, unlike Unity, which remaps serialized
            // lists too.
            for (Type type = c.GetType(); type != typeof(Component); type = type.BaseType)
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.Name == "gameObjectValue") continue;
                    object value = f.GetValue(c);
                    if (value is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
                    else if (value is Object[] array && array.Any(e => e != null && map.ContainsKey(e)))
                    {
                        Array copy = (Array)array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (array[i] != null && map.TryGetValue(array[i], out Object m)) copy.SetValue(m, i);
                        f.SetValue(c, copy);
                    }
                }
        }
    }
}
