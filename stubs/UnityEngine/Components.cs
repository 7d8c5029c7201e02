// Stand-in for the Unity engine's built-in components that the scripts read and set: 2D physics
// bodies and colliders, renderers, TextMesh, AudioSource, Animator and Camera. They hold their values;
// the host's frame loop moves rigidbodies and finds collider overlaps.
using System;

namespace UnityEngine
{
    public enum RigidbodyConstraints2D { None = 0, FreezeAll = 7 }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;
        public float drag;
        public RigidbodyConstraints2D constraints;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        internal virtual Vector2 Extents { get { return Vector2.zero; } }
        internal virtual bool Round { get { return false; } }

        // Circles by radius, boxes as rectangles, both scaled with their object; a box turns with its
        // object against a circle, two boxes are compared axis-aligned.
        internal bool Overlaps(Collider2D o)
        {
            Vector3 d = transform.position - o.transform.position;
            Vector2 a = Extents, b = o.Extents;
            if (Round && o.Round) return d.x * d.x + d.y * d.y <= (a.x + b.x) * (a.x + b.x);
            if (!Round && !o.Round) return Math.Abs(d.x) <= a.x + b.x && Math.Abs(d.y) <= a.y + b.y;
            Collider2D circle = Round ? this : o, box = Round ? o : this;
            Vector3 c = Quaternion.Inverse(box.transform.rotation) * (circle.transform.position - box.transform.position);
            Vector2 e = box.Extents;
            float nx = Math.Max(-e.x, Math.Min(c.x, e.x)), ny = Math.Max(-e.y, Math.Min(c.y, e.y));
            float r = circle.Extents.x;
            return (c.x - nx) * (c.x - nx) + (c.y - ny) * (c.y - ny) <= r * r;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override bool Round { get { return true; } }
        internal override Vector2 Extents
        {
            get { Vector3 s = transform.lossyScale; float r = radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); return new Vector2(r, r); }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal override Vector2 Extents
        {
            get { Vector3 s = transform.lossyScale; return new Vector2(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2); }
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }
    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }
    public class TrailRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime;
    }

    /// <summary>Keeps the state last played; its normalized time runs with the clock at speed (one-second states).</summary>
    public class Animator : Behaviour
    {
        public float speed = 1;
        public string state = "";
        float playedAt;
        public void Play(string stateName) { state = stateName; playedAt = Time.time; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            return new AnimatorStateInfo { normalizedTime = (Time.time - playedAt) * speed };
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        /// <summary>The first active camera on an object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }
        /// <summary>Orthographic: the screen's centre is the camera's position, its height 2 x orthographicSize.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unit = orthographicSize * 2 / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
        }
    }
}
