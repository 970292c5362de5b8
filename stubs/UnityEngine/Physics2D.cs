// Stand-in for the Unity engine, written for this project: not Unity's code.
// No physics is simulated: bodies keep the velocities set on them, and colliders are boxes for overlap tests.
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
            OverlapCircleAll(point, radius, layerMask).FirstOrDefault();

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask) =>
            SceneManager.objects.Where(gameObject => gameObject.activeSelf && (layerMask & 1 << gameObject.layer) != 0)
                .SelectMany(gameObject => gameObject.components.OfType<Collider2D>())
                .Where(collider => collider.enabled && collider.Overlaps(point, radius)).ToArray();
    }

    /// <summary>
    /// This is a concrete box with a size here; Unity's Collider2D is abstract and has no size.
    /// </summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = Vector2.one;

        // Whether the circle touches this collider's box, of its size at its transform's position.
        internal bool Overlaps(Vector2 center, float radius)
        {
            Vector2 position = transform.position;
            float dx = System.Math.Max(Mathf.Abs(center.x - position.x) - size.x / 2, 0);
            float dy = System.Math.Max(Mathf.Abs(center.y - position.y) - size.y / 2, 0);
            return dx * dx + dy * dy <= radius * radius;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
        public float mass = 1f;

        public void AddForce(Vector2 force) => velocity += force * (Time.fixedDeltaTime / mass);
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }
}
