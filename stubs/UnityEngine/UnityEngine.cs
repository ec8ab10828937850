// Sustituto de Unity, que no corre aquí: solo lo que llaman los scripts, con System.Numerics
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }
    internal N.Vector3 numerics => new(x, y, z);

    public static Vector3 zero => new();
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 forward => new(0, 0, 1);

    // Muy corto, queda en cero
    public void Normalize() => this = numerics.Length() > 1e-5f ? new(N.Vector3.Normalize(numerics)) : zero;

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.numerics + b.numerics);
    public static Vector3 operator *(Vector3 a, float d) => new(a.numerics * d);
    public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
}

public struct Quaternion
{
    internal N.Quaternion numerics;
    const float Deg2Rad = MathF.PI / 180;

    internal Quaternion(N.Quaternion q) => numerics = q;
    public static Quaternion identity => new(N.Quaternion.Identity);

    // Grados, en orden Z, X, Y
    public static Quaternion Euler(Vector3 e) => new(N.Quaternion.CreateFromYawPitchRoll(e.y * Deg2Rad, e.x * Deg2Rad, e.z * Deg2Rad));

    public Vector3 eulerAngles
    {
        get
        {
            Vector3 f = this * Vector3.forward, r = this * new Vector3(1, 0, 0), u = this * Vector3.up;
            return new(Degrees(MathF.Asin(Math.Clamp(-f.y, -1f, 1f))), Degrees(MathF.Atan2(f.x, f.z)), Degrees(MathF.Atan2(r.y, u.y)));
        }
    }

    // A grados en [0, 360)
    static float Degrees(float radians) => (radians / Deg2Rad % 360 + 360) % 360;

    public static Vector3 operator *(Quaternion q, Vector3 v) => new(N.Vector3.Transform(v.numerics, q.numerics));
}

public static class Mathf
{
    /// <summary>
    /// Math.Clamp throws ArgumentException when min exceeds max, unlike Unity's Mathf.Clamp, which
    /// does not throw.
    /// </summary>
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public enum KeyCode { Space }

public static class Time
{
    public static float deltaTime, time;
}

public static class Input
{
    // Los fija quien hace de motor
    public static Dictionary<string, float> axes = new();
    public static HashSet<KeyCode> keys = new();

    /// <summary>
    /// An axis that was never set gives 0 in this stub, unlike Unity, which throws for an axis that
    /// is not set up.
    /// </summary>
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetKey(KeyCode key) => keys.Contains(key);
}

public static class Random
{
    static System.Random generator = new();

    public static int Range(int min, int max) => generator.Next(min, max);
    public static float Range(float min, float max) => min + generator.NextSingle() * (max - min);

    // Puntos del cubo hasta que uno caiga en la esfera
    public static Vector3 insideUnitSphere => Inside(new(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)));
    static Vector3 Inside(Vector3 v) => v.numerics.LengthSquared() > 1 ? insideUnitSphere : v;
}

public class Object
{
    public string name;
    internal float destroyTime = float.PositiveInfinity;

    /// <summary>
    /// This stub makes only a bare object named after the original plus "(Clone)", unlike Unity,
    /// which also copies the original's components.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        => new(original.name + "(Clone)") { transform = { position = position, rotation = rotation } };

    public static void Destroy(Object obj, float t) => obj.destroyTime = Time.time + t;
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public Vector3 eulerAngles => rotation.eulerAngles;

    // En su propio espacio
    public void Translate(Vector3 translation) => position = position + rotation * translation;
    public void Rotate(Vector3 eulers) => rotation = new(rotation.numerics * Quaternion.Euler(eulers).numerics);

    public void LookAt(Transform target)
    {
        N.Vector3 d = target.position.numerics - position.numerics;
        rotation = new(N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(d.X, d.Z), MathF.Atan2(-d.Y, MathF.Sqrt(d.X * d.X + d.Z * d.Z)), 0));
    }
}

public class MonoBehaviour : Object
{
    public Transform transform;
    internal bool started;
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public Transform transform = new();
    List<MonoBehaviour> components = new();

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T component = new() { transform = transform };
        components.Add(component);
        return component;
    }

    // Start antes del primer Update; luego quita lo destruido
    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        foreach (MonoBehaviour component in scene.ToArray().SelectMany(gameObject => gameObject.components))
        {
            if (!component.started)
            {
                component.started = true;
                // Only non-public Start and Update are found here, so public ones are never
                // called, unlike Unity, which calls them at any access level.
                Call(component, "Start");
            }
            Call(component, "Update");
        }
        scene.RemoveAll(gameObject => gameObject.destroyTime <= Time.time);
    }

    // Por reflexión, como Unity
    static void Call(MonoBehaviour component, string method) =>
        component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
}
