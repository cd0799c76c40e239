// A plain stand-in for the Unity engine, not the engine: bodies, colliders, the camera and the mouse,
// with only the members that the game's scripts call. Nothing is drawn and no collision is solved.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;
        public bool isKinematic;

        // The default force mode over one fixed step of 0.02 s.
        public void AddForce(Vector3 force) { velocity = velocity + force * (0.02f / mass); }
    }

    public class Collider : Component { }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        internal static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

        // Hits the box under the ray, looking along z as the orthographic camera does.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            foreach (var o in EngineHost.objects.Where(o => o.activeInHierarchy))
            {
                var box = o.GetComponent<BoxCollider>();
                if (box == null) continue;
                Vector3 p = o.transform.position, s = o.transform.localScale;
                if (Math.Abs(origin.x - p.x) <= box.size.x * s.x / 2 && Math.Abs(origin.y - p.y) <= box.size.y * s.y / 2)
                {
                    hitInfo.collider = box;
                    return true;
                }
            }
            return false;
        }

        public static void IgnoreCollision(Collider collider1, Collider collider2) { ignored.Add((collider1, collider2)); }
    }

    // An orthographic camera: 100 pixels a unit on a 360 x 1000 screen centred on the camera.
    public class Camera : Behaviour
    {
        const float Pixels = 100f, Width = 360f, Height = 1000f;

        public static Camera main
        {
            get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3((p.x - c.x) * Pixels + Width / 2, (p.y - c.y) * Pixels + Height / 2, p.z - c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            var c = transform.position;
            return new Vector3(c.x + (s.x - Width / 2) / Pixels, c.y + (s.y - Height / 2) / Pixels, c.z + s.z);
        }

        public Ray ScreenPointToRay(Vector3 s) { return new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, 0)), new Vector3(0, 0, 1)); }
    }

    // The host sets the mouse; a press or release counts for the next frame only.
    public static class Input
    {
        internal static bool down, up;
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
    }
}
