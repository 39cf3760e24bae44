// Stand-in for Unity's 2D physics, as plain as it can be: bodies move by their velocity, and
// overlapping colliders raise trigger and collision messages. No gravity, no collision response.
// Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        public float gravityScale = 1;
        public RigidbodyType2D bodyType;

        public bool isKinematic
        {
            get => bodyType == RigidbodyType2D.Kinematic;
            set => bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic;
        }

        public void AddForce(Vector2 force) => velocity += force / mass * Time.fixedDeltaTime;
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        internal Vector2 center => (Vector2)transform.position + offset;
        internal abstract Vector2 Closest(Vector2 p);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override Vector2 Closest(Vector2 p)
        {
            var c = center;
            return new Vector2(Math.Clamp(p.x, c.x - size.x / 2, c.x + size.x / 2), Math.Clamp(p.y, c.y - size.y / 2, c.y + size.y / 2));
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override Vector2 Closest(Vector2 p)
        {
            var d = p - center;
            var length = (float)Math.Sqrt(d.x * d.x + d.y * d.y);
            return length <= radius ? p : center + d * (radius / length);
        }
    }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject => collider.gameObject;
    }

    public class SurfaceEffector2D : Component
    {
        public float speed;
    }

    public static class Physics2D
    {
        // Pairs touching at the last step, and whether the pair was a trigger contact.
        internal static readonly Dictionary<(Collider2D, Collider2D), bool> contacts = new Dictionary<(Collider2D, Collider2D), bool>();

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
            Colliders().FirstOrDefault(c => (layerMask & 1 << c.gameObject.layer) != 0 && Distance(point, c.Closest(point)) <= radius);

        static float Distance(Vector2 a, Vector2 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));

        /// <summary>
        /// Includes colliders whose enabled flag is off, so queries and contacts see them; Unity
        /// ignores disabled colliders.
        /// </summary>
        static List<Collider2D> Colliders() =>
            Host.objects.SelectMany(o => o.components).OfType<Collider2D>().Where(c => !c.destroyed).ToList();

        static bool Overlap(Collider2D a, Collider2D b)
        {
            if (a is CircleCollider2D ca) return Distance(ca.center, b.Closest(ca.center)) <= ca.radius;
            if (b is CircleCollider2D) return Overlap(b, a);
            var sa = ((BoxCollider2D)a).size;
            // Sizes ignore the object's scale and rotation; Unity scales and turns colliders with
            // their transform.
            var sb = ((BoxCollider2D)b).size;
            return Math.Abs(a.center.x - b.center.x) <= (sa.x + sb.x) / 2 && Math.Abs(a.center.y - b.center.y) <= (sa.y + sb.y) / 2;
        }

        internal static void Simulate()
        {
            foreach (var body in Host.objects.SelectMany(o => o.components).OfType<Rigidbody2D>().ToList())
                if (body.bodyType == RigidbodyType2D.Dynamic)
                    body.transform.position += (Vector3)(body.velocity * Time.fixedDeltaTime);

            var colliders = Colliders();
            var previous = new Dictionary<(Collider2D, Collider2D), bool>(contacts);
            contacts.Clear();
            for (var i = 0; i < colliders.Count; i++)
                for (var j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !Overlap(a, b)) continue;
                    if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) continue;
                    var trigger = a.isTrigger || b.isTrigger;
                    var known = previous.TryGetValue((a, b), out var wasTrigger) && wasTrigger == trigger;
                    contacts[(a, b)] = trigger;
                    if (trigger) Both(a, b, known ? "OnTriggerStay2D" : "OnTriggerEnter2D", x => x);
                    else if (!known) Both(a, b, "OnCollisionEnter2D", x => new Collision2D { collider = x });
                }
            foreach (var pair in previous)
                if (pair.Value && !contacts.ContainsKey(pair.Key) && pair.Key.Item1 && pair.Key.Item2)
                    Both(pair.Key.Item1, pair.Key.Item2, "OnTriggerExit2D", x => x);
        }

        // Each object's scripts get the other's collider, or a collision with it.
        static void Both(Collider2D a, Collider2D b, string message, Func<Collider2D, object> with)
        {
            Host.SendMessage(a.gameObject, message, with(b), true);
            Host.SendMessage(b.gameObject, message, with(a), true);
        }
    }
}
