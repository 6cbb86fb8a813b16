// Stand-in for Unity's physics, kept plain: rigidbodies move by their velocity and the forces
// added since the last fixed step, with no gravity and no contact response; sphere and axis-aligned
// box colliders are tested for overlap after each fixed step and get Unity's trigger and collision
// messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
        FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;
        public RigidbodyConstraints constraints;
        internal Vector3 force;

        public void AddForce(Vector3 f) => force += f;

        internal override void PrepareCopy() { force = Vector3.zero; }

        internal void Step(float dt)
        {
            velocity += force / mass * dt;
            force = Vector3.zero;
            // Rotation is not simulated at all, so the FreezeRotation flags have no effect here,
            // unlike Unity, where they stop the body turning.
            if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
            transform.position += velocity * dt;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody rb = t.gameObject.GetComponent<Rigidbody>();
                    if (rb != null) return rb;
                }
                return null;
            }
        }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        internal float WorldRadius
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        internal Vector3 HalfExtents
        {
            get
            {
                // Box and sphere colliders have no center offset and a box ignores rotation, so
                // each shape sits on its transform's position along the world axes; Unity offsets
                // a shape by its center and turns a box with its transform.
                Vector3 s = Vector3.Scale(size, transform.lossyScale) / 2f;
                return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
            }
        }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset() => touching.Clear();

        internal static void Step(float dt)
        {
            foreach (GameObject go in Engine.Objects.ToList())
            {
                if (!go.activeInHierarchy) continue;
                Rigidbody rb = go.GetComponent<Rigidbody>();
                if (rb != null) rb.Step(dt);
            }
            List<Collider> colliders = Engine.Objects.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();
            var moving = colliders.Where(c => c.attachedRigidbody != null).ToHashSet();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject) continue;
                    if (!moving.Contains(a) && !moving.Contains(b)) continue;
                    if (Overlap(a, b)) now.Add((a, b));
                }
            // A collider disabled by an earlier message of this step gets no more messages.
            foreach (var pair in now)
                if (pair.Item1.enabled && pair.Item2.enabled) Notify(pair, touching.Contains(pair) ? "Stay" : "Enter");
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToList())
                if (!pair.Item1.destroyed && !pair.Item2.destroyed) Notify(pair, "Exit");
            touching = now;
        }

        static void Notify((Collider a, Collider b) pair, string phase)
        {
            if (pair.a.isTrigger || pair.b.isTrigger)
            {
                Engine.SendToObject(pair.a.gameObject, "OnTrigger" + phase, pair.b);
                Engine.SendToObject(pair.b.gameObject, "OnTrigger" + phase, pair.a);
            }
            else
            {
                // A Collision carries only the other collider, without Unity's contact points or
                // relative velocity.
                Engine.SendToObject(pair.a.gameObject, "OnCollision" + phase, new Collision { collider = pair.b });
                Engine.SendToObject(pair.b.gameObject, "OnCollision" + phase, new Collision { collider = pair.a });
            }
        }

        static bool Overlap(Collider a, Collider b)
        {
            if (a is SphereCollider sa && b is SphereCollider sb)
                return Vector3.Distance(sa.transform.position, sb.transform.position) <= sa.WorldRadius + sb.WorldRadius;
            if (a is BoxCollider ba && b is BoxCollider bb)
            {
                Vector3 d = ba.transform.position - bb.transform.position, e = ba.HalfExtents + bb.HalfExtents;
                return Math.Abs(d.x) <= e.x && Math.Abs(d.y) <= e.y && Math.Abs(d.z) <= e.z;
            }
            SphereCollider s = a as SphereCollider ?? b as SphereCollider;
            BoxCollider box = a as BoxCollider ?? b as BoxCollider;
            if (s == null || box == null) return false;
            Vector3 c = s.transform.position, p = box.transform.position, h = box.HalfExtents;
            Vector3 closest = new Vector3(Math.Clamp(c.x, p.x - h.x, p.x + h.x), Math.Clamp(c.y, p.y - h.y, p.y + h.y), Math.Clamp(c.z, p.z - h.z, p.z + h.z));
            return Vector3.Distance(c, closest) <= s.WorldRadius;
        }
    }
}
