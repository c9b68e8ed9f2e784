// Stand-in for Unity's built-in components and assets (UnityEngine): physics as data (nothing is
// integrated and nothing collides by itself: the host places objects and says which touch),
// sound as a playing flag, rendering as names and colours.
using System;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float mass = 1, drag;
        public bool isKinematic, useGravity = true;

        Vector3 Change(Vector3 f, ForceMode mode)
        {
            if (isKinematic) return Vector3.zero;
            switch (mode)
            {
                case ForceMode.Force: return f / mass * Time.deltaTime;
                case ForceMode.Acceleration: return f * Time.deltaTime;
                case ForceMode.Impulse: return f / mass;
                default: return f;
            }
        }

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { velocity += Change(force, mode); }
        public void AddRelativeForce(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddForce(transform.rotation * new Vector3(x, y, z), mode); }
        /// <summary>
        /// Torque is scaled by mass here, as a force would be. Unity applies torque through the
        /// body's inertia tensor instead.
        /// </summary>
        public void AddRelativeTorque(float x, float y, float z, ForceMode mode = ForceMode.Force) { angularVelocity += Change(transform.rotation * new Vector3(x, y, z), mode); }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class MeshCollider : Collider
    {
        public bool convex;
    }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; private set; }
    }

    public class FixedJoint : Component
    {
        public Rigidbody connectedBody;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void PlayDelayed(float delay) { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Texture : Object { }

    public class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material own;
        public Material material { get { return own ? own : own = new Material { name = name }; } set { own = value; } }
        /// <summary>
        /// This is true whenever the renderer is enabled and its object active. Unity's isVisible
        /// depends on whether some camera actually sees the object.
        /// </summary>
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
    }

    public enum RenderingPath { VertexLit, Forward }

    public class Camera : Behaviour
    {
        public RenderingPath renderingPath = RenderingPath.Forward;
        public float farClipPlane = 1000, fieldOfView = 60;

        public static Camera main
        {
            // This stub skips any check on the camera's enabled flag. Unity returns only the first
            // enabled camera tagged MainCamera.
            get { return Host.Scene().Where(g => g.CompareTag("MainCamera") && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c); }
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float f = Screen.height / 2f / Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            return new Vector3(Screen.width / 2f + l.x * f / l.z, Screen.height / 2f + l.y * f / l.z, l.z);
        }
    }

    public class Terrain : Behaviour
    {
        public float heightmapPixelError, basemapDistance, treeDistance, treeBillboardDistance, treeCrossFadeLength, detailObjectDensity, detailObjectDistance;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
