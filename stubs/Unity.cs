// Stand-in for the Unity engine; a force acts for one motion step.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 zero => default;
        public float sqrMagnitude => Dot(this, this);
        public void Normalize() => this *= 1f / System.MathF.Sqrt(sqrMagnitude);
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static Vector3 ProjectOnPlane(Vector3 vector, Vector3 planeNormal) =>
            vector + planeNormal * (-Dot(vector, planeNormal) / planeNormal.sqrMagnitude);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a) => a * -1f;
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    }

    public static class Physics
    {
        public static Vector3 gravity = new(0f, -9.81f, 0f);
    }

    public enum ForceMode
    {
        Acceleration
    }

    public class Object
    {
        internal void Send(string message) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);

        /// <summary>
        /// Only runs OnDestroy, at once; Unity also removes the component, after the current frame.
        /// </summary>
        public static void Destroy(Object obj) => obj.Send("OnDestroy");
    }

    public class GameObject : Object
    {
        internal List<Component> _components = new();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new() { _gameObject = this };
            _components.Add(component);
            component.Send("Awake");
            return component;
        }
    }

    public class Component : Object
    {
        internal GameObject _gameObject;

        public T GetComponent<T>() => _gameObject._components.OfType<T>().FirstOrDefault();
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        /// <summary>
        /// Adds the force to velocity directly; Unity applies it, scaled by time, at the next
        /// physics step.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
    }
}
