// Stand-in for the Unity engine: only the members the scripts call, plus the frame loop (Engine.Frame)
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 forward => new Vector3(0f, 0f, 1f);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
}

public struct Quaternion
{
    public static Quaternion identity;
}

public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, Space }

// Tiempo fijo por frame
public static class Time
{
    /// <summary>
    /// Each frame advances a fixed 0.02 seconds, whereas Unity measures the real time since the
    /// last frame.
    /// </summary>
    public static float deltaTime = 0.02f;
}

// Teclas pulsadas en este frame y en el anterior
public static class Input
{
    public static HashSet<KeyCode> held = new(), last = held;

    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !last.Contains(key);
}

public static class Random
{
    static System.Random random = new();

    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

public class Object
{
    // Saca el objeto de la escena
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);

    // Copia el objeto con sus componentes en la posicion y lo mete en la escena
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = new GameObject(original.name + "(Clone)");
        // The rotation argument is ignored, while Unity gives the copy that rotation.
        copy.transform.position = position;
        copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        GameObject.scene.Add(copy);
        return copy;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class Transform
{
    public Vector3 position;
}

// Masa 1 y sin gravedad
public class Rigidbody : Component
{
    public Vector3 velocity;

    public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
}

public class Collision
{
    public GameObject gameObject;
}

public class MonoBehaviour : Component
{
    internal bool started;
    internal string invoke;
    internal float invokeTime, invokeRate;

    // Una sola llamada repetida por script
    public void InvokeRepeating(string methodName, float time, float repeatRate) =>
        (invoke, invokeTime, invokeRate) = (methodName, time, repeatRate);

    // Llama a un metodo del script por su nombre, como hace Unity
    internal void Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class GameObject
{
    public static List<GameObject> scene = new();
    public string name;
    public Transform transform = new();
    public List<Component> components = new();

    public GameObject(string name) => this.name = name;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

// Un frame: Start, Update e invocaciones de cada script, luego fisica y colisiones
public static class Engine
{
    static List<T> All<T>() => GameObject.scene.SelectMany(o => o.components.OfType<T>()).ToList();

    public static void Frame(IEnumerable<KeyCode> keys)
    {
        Input.last = Input.held;
        Input.held = new(keys);
        foreach (MonoBehaviour script in All<MonoBehaviour>())
        {
            if (!script.started)
                script.Call("Start");
            script.started = true;
            script.Call("Update");
            if (script.invoke != null && (script.invokeTime -= Time.deltaTime) <= 0f)
            {
                script.invokeTime += script.invokeRate;
                script.Call(script.invoke);
            }
        }
        foreach (Rigidbody body in All<Rigidbody>())
        {
            Vector3 a = body.transform.position += body.velocity * Time.deltaTime;
            foreach (GameObject other in GameObject.scene.ToList())
            {
                Vector3 b = other.transform.position;
                // Contact is only an overlap within 1 unit on x and z, with no colliders.
                // OnCollisionEnter goes only to the moving body's scripts, on every frame of
                // overlap. Unity needs colliders, calls it on both objects, and calls it once when
                // contact starts.
                if (other != body.gameObject && Math.Abs(a.x - b.x) <= 1f && Math.Abs(a.z - b.z) <= 1f)
                    foreach (MonoBehaviour script in body.gameObject.components.OfType<MonoBehaviour>())
                        script.Call("OnCollisionEnter", new Collision { gameObject = other });
            }
        }
    }
}
