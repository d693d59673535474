// A plain stand-in for the Unity engine: only the members the scripts call, and what a host needs
// to drive them. There is no renderer, audio device or physics engine; the scene is the list of
// GameObjects made with new GameObject(name) and not destroyed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        bool destroyed;

        public virtual string name { get; set; }

        /// <summary>False for null and for a destroyed object, as the engine's check is.</summary>
        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

        /// <summary>A destroyed GameObject leaves the scene with its components.</summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                GameObject.scene.Remove(gameObject);
                foreach (Component component in gameObject.components) component.destroyed = true;
            }
            else if (obj is Component component)
                component.gameObject.components.Remove(component);
        }

        /// <summary>The components of type T on the scene's GameObjects, active ones only unless asked.</summary>
        public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object =>
            GameObject.scene.Where(o => includeInactive || o.activeSelf).SelectMany(o => o.components).OfType<T>().ToArray();

        public static Object FindObjectOfType(Type type) =>
            FindObjectsOfType<Component>().FirstOrDefault(type.IsInstanceOfType);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        /// <summary>Calls the named method of this component, private ones too, if it has one.</summary>
        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, null);
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
            AddComponent<Transform>();
        }

        public bool activeSelf { get; private set; } = true;

        public GameObject gameObject => this;

        public Transform transform => GetComponent<Transform>();

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>The first active GameObject of that name, else null.</summary>
        public static GameObject Find(string name) => scene.FirstOrDefault(o => o.activeSelf && o.name == name);
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
    }

    /// <summary>Rays hit colliders only; this is the one kind of collider the scene uses.</summary>
    public class SphereCollider : Component
    {
        public float radius = 0.5f;
    }

    public static class Physics
    {
        /// <summary>The nearest active sphere collider that the ray meets ahead of its origin.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float nearest = float.PositiveInfinity;
            foreach (SphereCollider sphere in Object.FindObjectsOfType<SphereCollider>())
            {
                // Solves |origin + t * direction - centre| = radius for the smallest t >= 0; with no
                // solution t is NaN and the sphere is missed.
                Vector3 offset = ray.origin - sphere.transform.position;
                float a = Vector3.Dot(ray.direction, ray.direction);
                float b = Vector3.Dot(offset, ray.direction);
                float root = MathF.Sqrt(b * b - a * (Vector3.Dot(offset, offset) - sphere.radius * sphere.radius));
                float t = (-b - root) / a;
                if (t < 0) t = (-b + root) / a;
                if (t >= 0 && t < nearest)
                {
                    nearest = t;
                    hitInfo.transform = sphere.transform;
                }
            }
            return hitInfo.transform != null;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>The scene's active camera.</summary>
        public static Camera main => FindObjectOfType(typeof(Camera)) as Camera;

        /// <summary>No projection: the pointer's position is taken as the world point under it.</summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, position - transform.position);
    }

    public static class Input
    {
        /// <summary>Set by the host for one frame: the mouse button pressed in it, or -1 for none.</summary>
        public static int buttonDown { get; set; } = -1;

        /// <summary>Set by the host: the pointer's position.</summary>
        public static Vector3 mousePosition { get; set; }

        public static bool GetMouseButtonDown(int button) => button == buttonDown;
    }

    public static class Debug
    {
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    /// <summary>A named blank placeholder: no sound data.</summary>
    public class AudioClip : Object
    {
    }

    /// <summary>The audio device is not rebuilt: a clip played is written to standard output.</summary>
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) { Console.WriteLine("plays " + clip.name); }
    }
}
