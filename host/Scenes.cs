// The scene builders' registry and the one small helper they share. Each builder makes just the
// objects that the scripts of its scene look up or bind; art is a blank placeholder.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SceneAttribute : Attribute
    {
        public string Name { get; }
        public SceneAttribute(string name) { Name = name; }
    }

    public static partial class Scenes
    {
        static readonly Dictionary<string, MethodInfo> builders = typeof(Scenes).Assembly.GetTypes()
            .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(m => m.GetCustomAttribute<SceneAttribute>() != null)
            .ToDictionary(m => m.GetCustomAttribute<SceneAttribute>().Name);

        /// <summary>Inactive holder of this scene's prefabs: they never run and are never found.</summary>
        static GameObject prefabs;

        public static bool Build(string name)
        {
            if (!builders.TryGetValue(name, out MethodInfo builder)) return false;
            prefabs = new GameObject("Prefabs");
            prefabs.SetActive(false);
            builder.Invoke(null, null);
            return true;
        }

        /// <summary>A new object, optionally under a parent (at its origin unless placed), tagged, placed at a world position, inactive, with components.</summary>
        public static GameObject Make(string name, GameObject parent = null, string tag = null, Vector3? at = null, bool active = true, params Type[] components)
        {
            GameObject go = new GameObject(name);
            if (tag != null) go.tag = tag;
            if (parent != null) { go.transform.parent = parent.transform; go.transform.localPosition = Vector3.zero; }
            if (at.HasValue) go.transform.position = at.Value;
            go.SetActive(active);
            foreach (Type type in components) go.AddComponent(type);
            return go;
        }

        public static GameObject Prefab(string name, string tag = null, params Type[] components) =>
            Make(name, prefabs, tag, null, true, components);

        public static T Add<T>(this GameObject go) where T : Component, new() => go.AddComponent<T>();

        public static T Get<T>(this GameObject go) => go.GetComponent<T>();

        /// <summary>A UI text of its own object.</summary>
        public static Text Label(string name, GameObject parent = null, bool active = true) =>
            Make(name, parent, null, null, active, typeof(Text)).Get<Text>();

        /// <summary>A sound effect prefab: its AudioSource follows the sound setting (SoundManager).</summary>
        public static GameObject Sound(string name) => Prefab(name, null, typeof(AudioSource), typeof(SoundManager));

        /// <summary>The music object: survives scene loads, one copy only, volume from the music setting.</summary>
        public static GameObject Music() =>
            Make("BackgroundMusic", null, "Background", null, true, typeof(AudioSource), typeof(BackgroundSound), typeof(BgMusicManager));

        /// <summary>The main camera.</summary>
        public static GameObject MainCamera(Vector3 at) => Make("Main Camera", null, "MainCamera", at, true, typeof(Camera));

        [Scene("SplashScreen")]
        static void SplashScreen()
        {
            MainCamera(new Vector3(0, 1, -10));
            Music();
            Make("SplashScreenManager", null, null, null, true, typeof(SplashScreenManager));
        }
    }
}
