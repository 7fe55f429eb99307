// Stand-in for Unity's 2D trigger physics: each frame, colliders that newly overlap (one of them a trigger) report
// OnTriggerEnter2D(other) to the behaviours on both game objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public abstract class Collider2D : Behaviour
    {
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        static Collider2D() { HostLoop.LateFrame += Step; }

        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        internal Vector2 Center => transform.position + Vector3.Scale(transform.lossyScale, offset);
        internal abstract bool Overlaps(Collider2D other);

        static void Step()
        {
            var all = HostLoop.Roots.SelectMany(r => r.GetComponentsInChildren<Collider2D>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider2D a = all[i], b = all[j];
                    // Unity sends trigger messages only when at least one of the two objects has a
                    // Rigidbody2D, but this stub needs none.
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.Overlaps(b)) now.Add((a, b));
                }
            foreach (var (a, b) in now.Where(p => !touching.Contains(p) && !touching.Contains((p.Item2, p.Item1))).ToList())
            {
                if (!a.isActiveAndEnabled || !b.isActiveAndEnabled) continue;
                HostLoop.SendMessage(a.gameObject, "OnTriggerEnter2D", b);
                if (b.isActiveAndEnabled) HostLoop.SendMessage(b.gameObject, "OnTriggerEnter2D", a);
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        internal static bool CircleBox(Vector2 c, float r, Vector2 boxCenter, Vector2 half)
        {
            float dx = Math.Max(Math.Abs(c.x - boxCenter.x) - half.x, 0), dy = Math.Max(Math.Abs(c.y - boxCenter.y) - half.y, 0);
            return dx * dx + dy * dy <= r * r;
        }
    }

    public sealed class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
        internal float WorldRadius { get { var s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); } }

        internal override bool Overlaps(Collider2D other)
        {
            if (other is BoxCollider2D box) return CircleBox(Center, WorldRadius, box.Center, box.Half);
            var c = (CircleCollider2D)other;
            float r = WorldRadius + c.WorldRadius;
            return (Center - c.Center).magnitude <= r;
        }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        internal Vector2 Half { get { var s = transform.lossyScale; return new Vector2(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2); } }

        internal override bool Overlaps(Collider2D other)
        {
            if (other is CircleCollider2D c) return c.Overlaps(this);
            var b = (BoxCollider2D)other;
            // Boxes are compared as axis-aligned and ignore the transform's rotation, which Unity
            // applies to a BoxCollider2D.
            Vector2 d = Center - b.Center, h = Half + b.Half;
            return Math.Abs(d.x) <= h.x && Math.Abs(d.y) <= h.y;
        }
    }
}
