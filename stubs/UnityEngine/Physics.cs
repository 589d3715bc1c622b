// Stand-in for the Unity engine's colliders and Physics: no simulation; Raycast and the mouse's
// messages find BoxColliders by their bounds.
using System.Linq;

namespace UnityEngine
{
    public struct Bounds
    {
        public Vector3 center, size;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        public Vector3 min { get { return center - size / 2; } }
        public Vector3 max { get { return center + size / 2; } }
        public Vector3 extents { get { return size / 2; } }

        public bool Contains(Vector3 p)
        {
            return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
        }
    }

    public class Collider : Component
    {
        [SerializeField]
        bool enabledValue = true;

        public bool enabled
        {
            get { return enabledValue; }
            set { enabledValue = value; }
        }

        public virtual Bounds bounds
        {
            // A collider that is not a BoxCollider has empty bounds at its position in this stub,
            // while Unity computes real bounds from the collider's shape.
            get { return new Bounds(transform.position, Vector3.zero); }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        public override Bounds bounds
        {
            get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(transform.lossyScale, size)); }
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }

        public Transform transform
        {
            get { return collider == null ? null : collider.transform; }
        }
    }

    public static class Physics
    {
        /// <summary>Casts along z (the game's only use) against every active BoxCollider.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
        {
            hit = default(RaycastHit);
            // Only the sign of direction.z is used, and x and y are ignored, so the ray runs
            // straight along z from origin, while Unity follows the whole direction.
            float sign = direction.z >= 0 ? 1 : -1;
            BoxCollider best = null;
            float bestDistance = float.MaxValue;
            foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider>())
            {
                if (!box.enabled)
                    continue;
                Bounds b = box.bounds;
                if (origin.x < b.min.x || origin.x > b.max.x || origin.y < b.min.y || origin.y > b.max.y)
                    continue;
                float d = sign > 0 ? b.min.z - origin.z : origin.z - b.max.z;
                // A box that contains the origin is kept and hit at distance 0, unlike Unity,
                // whose Raycast does not detect colliders that contain the ray's origin.
                if (d < 0 && !b.Contains(origin))
                    continue;
                d = System.Math.Max(d, 0);
                if (d < bestDistance)
                {
                    bestDistance = d;
                    best = box;
                }
            }
            if (best == null)
                return false;
            hit = new RaycastHit { collider = best, distance = bestDistance, point = new Vector3(origin.x, origin.y, origin.z + sign * bestDistance) };
            return true;
        }

        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            return Raycast(ray.origin, ray.direction, out hit);
        }

        internal static GameObject ObjectAt(Vector3 worldPoint)
        {
            return Raycast(new Vector3(worldPoint.x, worldPoint.y, -10000f), Vector3.forward, out RaycastHit hit) ? hit.collider.gameObject : null;
        }
    }
}
