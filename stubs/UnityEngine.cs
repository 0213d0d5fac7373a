// Stand-in for the Unity engine: what src/ calls and example/ needs for a scene; math is System.Numerics'.
global using Vector2 = System.Numerics.Vector2;
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class UnityMath
{
    extension(Vector2 v)
    {
        public float x => v.X;
        public float y => v.Y;
        public float magnitude => v.Length();
    }
    extension(Vector3) { public static Vector3 forward => Vector3.UnitZ; }
    extension(Quaternion)
    {
        public static Quaternion LookRotation(Vector3 d) => Quaternion.CreateFromYawPitchRoll(MathF.Atan2(d.X, d.Z), -MathF.Asin(d.Y / d.Length()), 0);
        public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegrees)
        {
            float angle = MathF.Acos(MathF.Min(MathF.Abs(Quaternion.Dot(from, to)), 1)) * 360 / MathF.PI;
            return angle <= maxDegrees ? to : Quaternion.Slerp(from, to, maxDegrees / angle);
        }
    }
}

public class GameObject
{
    public string tag;
    public Transform transform;
    private List<Component> components = new();
    public GameObject() => transform = AddComponent<Transform>();
    public T AddComponent<T>() where T : Component, new() { var component = new T { gameObject = this }; components.Add(component); return component; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;
    public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);
    public void Translate(Vector3 translation) => position += Vector3.Transform(translation, rotation);
    public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
}

public class MonoBehaviour : Component { }
public class Collider : Component { }
public class Camera : Component { public float orthographicSize; }
/// <summary>
/// Play here only sets a flag, which then stays true. In Unity, isPlaying is read-only and turns
/// false when the clip ends.
/// </summary>
public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; }
/// <summary>
/// deltaTime here is a settable field that timeScale never affects. In Unity it is read-only and is
/// 0 while timeScale is 0.
/// </summary>
public static class Time { public static float deltaTime, timeScale = 1; }
public static class Mathf { public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max); }
public enum TouchPhase { Began, Moved }
public struct Touch { public int fingerId; public Vector2 position, deltaPosition; public TouchPhase phase; }

public static class Input
{
    public static Touch[] touches = [];
    public static int touchCount => touches.Length;
    public static Touch GetTouch(int index) => touches[index];
}
