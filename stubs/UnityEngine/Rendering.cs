// Stand-ins for what Unity's renderer, animator, mixer and particle system would draw or play:
// plain parts that only keep their state, so the host can show it. Camera.ScreenPointToRay is a
// pinhole camera with a 60 degree vertical field of view.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = Color.white;
        public Material(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Animation : Behaviour
    {
        /// <summary>The clip last played.</summary>
        public string clip = "";
        /// <summary>
        /// Always returns true and only records the name, unlike Unity, which returns false when
        /// the object has no clip of that name.
        /// </summary>
        public bool Play(string animation)
        {
            clip = animation;
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
    }

    public class ParticleSystem : Component
    {
        public Color startColor = Color.white;
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor = Color.gray;
        public bool orthographic;
        public float fieldOfView = 60f;

        public static Camera main => Engine.Objects
            .Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        /// <summary>
        /// Ignores orthographic, so every ray starts at the camera and fans out; in Unity an
        /// orthographic camera casts parallel rays from points across its view.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float tan = (float)Math.Tan(fieldOfView * Math.PI / 360.0);
            float aspect = (float)Screen.width / Screen.height;
            Vector3 dir = new Vector3((2f * pos.x / Screen.width - 1f) * tan * aspect, (2f * pos.y / Screen.height - 1f) * tan, 1f);
            return new Ray(transform.position, transform.rotation * dir);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        float current;
        public float minValue = 0f, maxValue = 1f;
        public float value { get => current; set => current = Math.Clamp(value, minValue, maxValue); }
    }
}
