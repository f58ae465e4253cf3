// Stand-in for Unity's 2D physics (not Unity): moving bodies, box contacts and their messages, raycasts. No collision response.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct LayerMask
    {
        // Unity's built-in layers and the project's own user layer
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null, "Environment" };
        int value;

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };

        public static int GetMask(params string[] layerNames) => layerNames.Select(n => Array.IndexOf(names, n)).Where(i => i >= 0).Sum(i => 1 << i);
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;

        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();

        static (Collider2D, Collider2D) Pair(Collider2D a, Collider2D b) => a.id < b.id ? (a, b) : (b, a);

        internal static void Reset()
        {
            contacts.Clear();
            ignored.Clear();
        }

        static List<BoxCollider2D> Boxes() => Engine.objects.Where(o => o.live).SelectMany(o => o.components.OfType<BoxCollider2D>()).ToList();

        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2) => ignored.Add(Pair(collider1, collider2));

        internal static bool Touching(Collider2D a, Collider2D b) => contacts.Contains(Pair(a, b));

        // after each fixed step: bodies move, then new and parted contacts send their messages
        internal static void Step()
        {
            foreach (var body in Engine.objects.Where(o => o.live).SelectMany(o => o.components.OfType<Rigidbody2D>()).ToList())
                body.Move();
            var boxes = Boxes();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    var (a, b) = (boxes[i], boxes[j]);
                    if ((a.GetComponent<Rigidbody2D>() != null || b.GetComponent<Rigidbody2D>() != null) && !ignored.Contains(Pair(a, b)) && a.Overlaps(b))
                        now.Add(Pair(a, b));
                }
            var before = contacts;
            contacts = now;
            foreach (var (a, b) in now.Where(p => !before.Contains(p)))
            {
                if (a.isTrigger || b.isTrigger)
                {
                    Engine.SendAll(a.gameObject, "OnTriggerEnter2D", b);
                    Engine.SendAll(b.gameObject, "OnTriggerEnter2D", a);
                }
                else
                {
                    Engine.SendAll(a.gameObject, "OnCollisionEnter2D", new Collision2D(b.gameObject));
                    Engine.SendAll(b.gameObject, "OnCollisionEnter2D", new Collision2D(a.gameObject));
                }
            }
            // Only solid pairs that parted get a message here, so OnTriggerExit2D is never sent,
            // unlike Unity, which sends it when a trigger contact ends. This stub also never sends
            // OnCollisionStay2D or OnTriggerStay2D, which Unity sends on each step a contact
            // lasts.
            foreach (var (a, b) in before.Where(p => !now.Contains(p) && !p.Item1.isTrigger && !p.Item2.isTrigger))
            {
                Engine.SendAll(a.gameObject, "OnCollisionExit2D", new Collision2D(b.gameObject));
                Engine.SendAll(b.gameObject, "OnCollisionExit2D", new Collision2D(a.gameObject));
            }
        }

        // the nearest box along the segment whose layer is in the mask
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            float length = direction.magnitude;
            var end = length == 0 ? origin : origin + direction * (distance / length);
            return Linecast(origin, end, layerMask);
        }

        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
        {
            var hit = new RaycastHit2D();
            float nearest = float.MaxValue;
            foreach (var box in Boxes().Where(b => (layerMask & (1 << b.gameObject.layer)) != 0))
            {
                float? t = box.Enter(start, end);
                if (t < nearest)
                {
                    nearest = t.Value;
                    hit.collider = box;
                }
            }
            return hit;
        }
    }

    public class Rigidbody2D : Component
    {
        Vector2? moveTo;

        public Vector2 velocity { get; set; }
        /// <summary>
        /// Mass is fixed at 1 and cannot be set, unlike Unity's Rigidbody2D, whose mass is a
        /// settable property.
        /// </summary>
        readonly float mass = 1;
        public Vector2 position => transform.position;

        // lands on the next physics step
        public void MovePosition(Vector2 position) => moveTo = position;

        public void AddForce(Vector2 force) => velocity += force * (Time.fixedDeltaTime / mass);

        internal void Move()
        {
            // Only velocity moves the body here, with no gravity or drag, unlike Unity, where a
            // dynamic body falls under gravity by default.
            var target = moveTo ?? position + velocity * Time.fixedDeltaTime;
            moveTo = null;
            transform.position = new Vector3(target.x, target.y, transform.position.z);
        }
    }

    public class Collider2D : Component
    {
        public bool isTrigger;

        public bool IsTouching(Collider2D collider) => Physics2D.Touching(this, collider);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        /// <summary>
        /// Only the gap between transform positions is compared with the sizes, so scale, rotation
        /// and the collider's offset are ignored, unlike Unity's BoxCollider2D.
        /// </summary>
        internal bool Overlaps(BoxCollider2D other)
        {
            Vector2 d = transform.position - other.transform.position;
            return Mathf.Abs(d.x) < (size.x + other.size.x) / 2 && Mathf.Abs(d.y) < (size.y + other.size.y) / 2;
        }

        // where along the segment (0 to 1) it enters this box, if it does
        internal float? Enter(Vector2 start, Vector2 end)
        {
            Vector2 c = transform.position;
            float enter = 0, exit = 1;
            foreach (var (s, e, mid, half) in new[] { (start.x, end.x, c.x, size.x / 2), (start.y, end.y, c.y, size.y / 2) })
            {
                float d = e - s;
                if (d == 0)
                {
                    if (Mathf.Abs(s - mid) > half)
                        return null;
                    continue;
                }
                float t1 = (mid - half - s) / d, t2 = (mid + half - s) / d;
                enter = Math.Max(enter, Math.Min(t1, t2));
                exit = Math.Min(exit, Math.Max(t1, t2));
            }
            return enter <= exit ? enter : null;
        }
    }

    public class Collision2D
    {
        internal Collision2D(GameObject gameObject) => this.gameObject = gameObject;

        public GameObject gameObject { get; }
    }

    // 3D types the scripts name only as fields or parameters
    public class Collision
    {
    }

    public class BoxCollider : Component
    {
    }

    public class Material : Object
    {
    }
}
