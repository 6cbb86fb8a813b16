// The start: does the Unity player's part. It builds each scene's objects in code (Scenes*.cs),
// runs the frames, and takes a player's taps, tilts and swipes as typed commands, one a line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Entry point and command loop: it reads the command-line flags, loads the first scene, then
    /// turns each line of standard input into one command until the input ends or "quit" arrives.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Set only by --prefs; while it stays null, PlayerPrefs are neither loaded at start nor
        /// saved after commands.
        /// </summary>
        static string prefsPath;

        public static int Main(string[] args)
        {
            // Both the default and the current culture are made invariant, so numbers parsed from
            // commands and printed in output always use '.' as the decimal point, whatever the
            // machine's locale.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // Without --seed each run gets a different seed.
            int seed = Environment.TickCount;
            // A flag counts only when a value follows it, so a trailing "--seed" with nothing
            // after it is ignored. A seed that is not an integer throws here, before any scene is
            // built.
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--seed") seed = int.Parse(args[++i], CultureInfo.InvariantCulture);
                else if (args[i] == "--prefs") prefsPath = args[++i];
            }
            Engine.Reset(seed);
            if (prefsPath != null) PlayerPrefs.Load(prefsPath);
            // The builder must be set before LoadPendingScene, which starts at build index 0. One
            // frame then runs before the first command is read.
            Engine.SceneBuilder = Scenes.Build;
            Engine.PendingScene = Engine.BuildScenes[0];
            Engine.LoadPendingScene();
            Engine.Frame();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                // Blank lines and lines starting with # are skipped, so a command script can carry
                // notes.
                if (line.Length == 0 || line.StartsWith("#")) continue;
                if (line == "quit") break;
                // Empty entries are dropped, so repeated spaces never make empty words. A failure
                // inside a pressed method arrives wrapped by reflection and its inner exception is
                // printed. A bad number or a missing argument is reported as a bad command; other
                // exceptions are not caught here.
                try { Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
                catch (TargetInvocationException e) { Console.WriteLine("error: " + e.InnerException); }
                catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) { Console.WriteLine("bad command: " + line); }
                // Prefs are saved after every command, including failed ones, and once more after
                // the loop ends.
                SavePrefs();
            }
            SavePrefs();
            return 0;
        }

        static void SavePrefs()
        {
            if (prefsPath != null) PlayerPrefs.Save(prefsPath);
        }

        static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

        /// <summary>
        /// Commands that end in break step one frame afterwards. wait runs its own frames. tilt,
        /// key, device, show, prefs, unknown words and failed lookups return without a frame, so
        /// tilt and key values only take effect on a later frame.
        /// </summary>
        static void Run(string[] words)
        {
            switch (words[0])
            {
                case "wait":
                    // Seconds become frames at 60 per second, rounded up. The 1e-3 keeps a product
                    // just above a whole number from adding a frame. "wait 0.5" gives 30 frames;
                    // zero or a negative time gives none.
                    int frames = (int)Math.Ceiling(Number(words[1]) * 60f - 1e-3f);
                    for (int i = 0; i < frames; i++) Engine.Frame();
                    return;
                case "press": Press(words[1]); break;
                case "click":
                    GameObject target = GameObject.Find(words[1]);
                    if (target == null) { Console.WriteLine("no active object named " + words[1]); return; }
                    // The found object is sent OnMouseUp, the way a tap on it ends.
                    Engine.SendToObject(target, "OnMouseUp");
                    break;
                case "slide":
                    // A missing object and an object without a Slider both end up as null here.
                    Slider slider = GameObject.Find(words[1])?.GetComponent<Slider>();
                    if (slider == null) { Console.WriteLine("no active slider named " + words[1]); return; }
                    slider.value = Number(words[2]);
                    break;
                case "tilt": Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), -1f); return;
                case "swipe": Input.Swipe(Number(words[1]), Number(words[2])); break;
                case "touch": Input.PressAt(Number(words[1]), Number(words[2])); break;
                case "release": Input.Release(); break;
                case "key": Input.axes[words[1]] = Number(words[2]); return;
                case "device":
                    SystemInfo.deviceType = (DeviceType)Enum.Parse(typeof(DeviceType), words[1]);
                    return;
                // The words after "show" are joined again, so object names containing spaces still
                // match.
                case "show": Show(words.Length > 1 ? string.Join(" ", words.Skip(1)) : null); return;
                case "prefs":
                    foreach (string p in PlayerPrefs.Lines()) Console.WriteLine(p);
                    return;
                default:
                    Console.WriteLine("unknown command: " + words[0] + " (wait, press, click, slide, tilt, swipe, touch, release, key, device, show, prefs, quit)");
                    return;
            }
            Engine.Frame();
        }

        /// <summary>A UI button: calls a public method on the active component of that type.</summary>
        static void Press(string target)
        {
            // The type name is everything before the first dot, so only a type whose full name has
            // no dot can be reached this way.
            int dot = target.IndexOf('.');
            if (dot < 0) { Console.WriteLine("press takes Type.METHOD"); return; }
            // Types are looked up in the assembly that holds MainMenuManager.
            Type type = typeof(MainMenuManager).Assembly.GetType(target.Substring(0, dot));
            if (type == null) { Console.WriteLine("no script type " + target.Substring(0, dot)); return; }
            // Only a public instance method with no parameters matches.
            MethodInfo method = type.GetMethod(target.Substring(dot + 1), BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
            if (method == null) { Console.WriteLine("no public method " + target); return; }
            UnityEngine.Object component = UnityEngine.Object.FindObjectOfType(type);
            if (component == null) { Console.WriteLine("no active " + type.Name + " in this scene"); return; }
            // Exceptions thrown by the method come back wrapped in TargetInvocationException,
            // which Main reports.
            method.Invoke(component, null);
        }

        static void Show(string name)
        {
            if (name != null)
            {
                // This searches Engine.Objects by exact name, so unlike click it can also report
                // an inactive object.
                GameObject go = Engine.Objects.FirstOrDefault(g => g.name == name);
                if (go == null) Console.WriteLine("no object named " + name);
                else Console.WriteLine(Describe(go) + (go.activeInHierarchy ? " active" : " inactive"));
                return;
            }
            Console.WriteLine("scene " + Engine.ActiveScene + " t=" + Time.time.ToString("0.00") + " timeScale=" + Time.timeScale +
                " fog=" + (RenderSettings.fog ? "on " + RenderSettings.fogColor : "off"));
            // Only root objects start the walk, and ShowTree skips any inactive object together
            // with all of its children.
            foreach (GameObject go in Engine.Objects.Where(g => g.transform.parent == null)) ShowTree(go, 0);
        }

        static void ShowTree(GameObject go, int depth)
        {
            if (!go.activeInHierarchy) return;
            Console.WriteLine(new string(' ', depth * 2) + Describe(go));
            foreach (Transform child in Enumerable.Range(0, go.transform.childCount).Select(go.transform.GetChild).ToList())
                ShowTree(child.gameObject, depth + 1);
        }

        /// <summary>
        /// Builds one line with the name, the tag unless it is Untagged, the world position, then
        /// the details of each recognised component. Only the first matching case runs, so
        /// SpriteRenderer must come before the broader Renderer case.
        /// </summary>
        public static string Describe(GameObject go)
        {
            var sb = new StringBuilder(go.name);
            if (go.tag != "Untagged") sb.Append(" [" + go.tag + "]");
            sb.Append(" pos=" + go.transform.position);
            foreach (Component c in go.GetComponents<Component>())
            {
                switch (c)
                {
                    case Text t: sb.Append(" text=\"" + t.text + "\""); break;
                    case TextMesh t: sb.Append(" text=\"" + t.text + "\""); break;
                    case Slider s: sb.Append(" value=" + s.value.ToString("0.00")); break;
                    // The clip is compared with an empty string, so an Animation with no clip adds
                    // nothing.
                    case Animation a when a.clip != "": sb.Append(" clip=" + a.clip); break;
                    case SpriteRenderer r: sb.Append(" sprite=" + (r.enabled ? "on" : "off") + " color=" + r.color); break;
                    case Renderer r: sb.Append(" renderer=" + (r.enabled ? "on" : "off") + (r.material != null ? " material=" + r.material.name + " " + r.material.color : "")); break;
                    case AudioSource a: sb.Append(" volume=" + a.volume.ToString("0.00")); break;
                    case Camera cam: sb.Append(" camera bg=" + cam.backgroundColor + (cam.orthographic ? " orthographic" : "")); break;
                    case ParticleSystem p: sb.Append(" particles=" + p.startColor); break;
                }
            }
            return sb.ToString();
        }
    }
}
