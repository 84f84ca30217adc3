// Stand-in for Unity's built-in components: renderers, 2D bodies and colliders, the 3D box
// collider, audio and the camera. Only the members the game's scripts use; no renderer, no
// physics solver (Host.cs reports contacts only).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = Color.white;

        public Material(string name) { this.name = name; }
        public Material(Material source) { name = source.name; color = source.color; }
    }

    public class Sprite : Object
    {
        /// <summary>A named blank placeholder: the art is missing.</summary>
        public Sprite(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public Material material = new Material("Default");
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public int sortingOrder;
    }

    public class LineRenderer : Renderer
    {
        internal List<Vector3> positions = new List<Vector3>();

        public int positionCount => positions.Count;

        public void SetVertexCount(int count)
        {
            while (positions.Count > count)
                positions.RemoveAt(positions.Count - 1);
            while (positions.Count < count)
                positions.Add(new Vector3());
        }

        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
    }

    /// <summary>
    /// Only a velocity here: no gravity and no collision response, so a body flies on through
    /// others; a Unity Rigidbody2D falls under gravity by default and is stopped by solid
    /// colliders.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    /// <summary>A 2D collider; its bounds are an axis-aligned rectangle in world units.</summary>
    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;

        internal abstract (Vector2 min, Vector2 max) Bounds();
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 offset;
        public Vector2 size = new Vector2(1f, 1f);

        internal override (Vector2, Vector2) Bounds()
        {
            Vector3 s = transform.localScale;
            Vector2 half = new Vector2(Math.Abs(size.x * s.x) / 2f, Math.Abs(size.y * s.y) / 2f);
            Vector2 centre = (Vector2)transform.position + new Vector2(offset.x * s.x, offset.y * s.y);
            return (centre - half, centre + half);
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        /// <summary>
        /// The circle counts as its enclosing square, so corners touch where Unity's round shape
        /// would not.
        /// </summary>
        internal override (Vector2, Vector2) Bounds()
        {
            Vector3 s = transform.localScale;
            float r = radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
            Vector2 centre = transform.position;
            return (centre - new Vector2(r, r), centre + new Vector2(r, r));
        }
    }

    public class EdgeCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(-0.5f, 0f), new Vector2(0.5f, 0f) };

        /// <summary>
        /// The points are moved by the position but not scaled, while Unity applies the transform's
        /// scale to them.
        /// </summary>
        internal override (Vector2, Vector2) Bounds()
        {
            Vector2 min = new Vector2(float.MaxValue, float.MaxValue), max = new Vector2(float.MinValue, float.MinValue);
            foreach (Vector2 p in points)
            {
                min = new Vector2(Math.Min(min.x, p.x), Math.Min(min.y, p.y));
                max = new Vector2(Math.Max(max.x, p.x), Math.Max(max.y, p.y));
            }
            Vector2 at = transform.position;
            return (min + at, max + at);
        }
    }

    /// <summary>The 3D box collider: only its size, for the pointer.</summary>
    public class BoxCollider : Component
    {
        public bool enabled = true;
        public Vector3 size = new Vector3(1f, 1f, 1f);
    }

    public class Collision2D
    {
        public GameObject gameObject;
        public Collider2D collider;
    }

    public class AudioSource : Component
    {
        public float volume = 1f;
        internal int plays;

        public void Play() { plays++; }
    }

    /// <summary>An orthographic camera of size 5; the screen is Screen.width x Screen.height.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>
        /// No check that the camera is enabled, which Unity's Camera.main requires.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject o in Host.objects)
                    if (o.tag == "MainCamera" && !o.prefab && o.GetComponent<Camera>() is Camera c)
                        return c;
                return null;
            }
        }

        float HalfWidth => orthographicSize * Screen.width / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 at = transform.position;
            return new Vector3(at.x + (p.x / Screen.width * 2f - 1f) * HalfWidth,
                at.y + (p.y / Screen.height * 2f - 1f) * orthographicSize, at.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 at = transform.position;
            return new Vector3(((p.x - at.x) / HalfWidth + 1f) / 2f * Screen.width,
                ((p.y - at.y) / orthographicSize + 1f) / 2f * Screen.height, p.z - at.z);
        }
    }
}
