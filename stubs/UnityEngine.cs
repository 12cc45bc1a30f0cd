// A plain stand-in for the Unity engine: only the members that src/ and the start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public override string ToString() => FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
	}
	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => gameObject.Get<AudioSource>();
		public string tag => gameObject.tag;
	}
	public class MonoBehaviour : Component { public static void print(object message) => Console.WriteLine(message); }
	public class GameObject
	{
		public static List<GameObject> all = new();
		public string tag;
		public Transform transform;
		List<Component> components = new();
		public GameObject() { all.Add(this); transform = AddComponent<Transform>(); }
		public Rigidbody rigidbody => Get<Rigidbody>();
		public T Get<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public void SendMessage(string name) { foreach (var c in components) c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null); }
	}
	public class Transform : Component
	{
		public Vector3 position;
		float halfTurns;
		/// <summary>
		/// Only the y angle is used here, while Unity rotates about all three axes.
		/// </summary>
		public void Rotate(Vector3 eulers) => halfTurns += eulers.y / 180;
		public Vector3 forward => new Vector3(float.SinPi(halfTurns), 0, float.CosPi(halfTurns));
		public Vector3 right => new Vector3(float.CosPi(halfTurns), 0, -float.SinPi(halfTurns));
	}
	public class Rigidbody : Component
	{
		public bool freezeRotation;
		/// <summary>
		/// This moves the position straight away by force times deltaTime, while Unity adds the
		/// force to the body's velocity.
		/// </summary>
		public void AddForce(Vector3 force) => transform.position += force * Time.deltaTime;
	}
	public class AudioSource : Component
	{
		public AudioClip clip;
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("plays " + clip.name);
	}
	public class AudioClip { public string name; }
	public class Texture { public string name; }
	public class Camera { }
	public record struct Rect(float x, float y, float width, float height);
	public enum ScaleMode { StretchToFill }
	public static class GUI { public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend, float aspect) => Console.WriteLine($"draws {image.name} at {r.x},{r.y} {r.width}x{r.height}"); }
	public static class Screen { public static int width = 1024; public static bool showCursor; }
	/// <summary>
	/// This value is fixed at 0.5, while in Unity it is the length of the last frame.
	/// </summary>
	public static class Time { public static float deltaTime = 0.5f; }
	public static class Random
	{
		static System.Random generator = new();
		public static int Range(int min, int max) => generator.Next(min, max);
	}
	public static class Input
	{
		public static Dictionary<string, float> held = new(), before = held;
		public static float GetAxis(string name) => held.GetValueOrDefault(name);
		public static bool GetKey(string name) => held.ContainsKey(name);
		public static bool GetButtonDown(string name) => GetKey(name) && !before.ContainsKey(name);
	}
	public struct RaycastHit { public Transform transform; }
	public static class Physics
	{
		/// <summary>
		/// Here a ray hits only objects with a Rigidbody whose position lies within 0.5 of the ray,
		/// while Unity hits colliders.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = default;
			float nearest = float.MaxValue;
			foreach (var g in GameObject.all.Where(g => g.rigidbody != null))
			{
				var v = g.transform.position + origin * -1;
				float along = v.x * direction.x + v.y * direction.y + v.z * direction.z;
				var off = v + direction * -along;
				if (along > 0 && along < nearest && off.x * off.x + off.y * off.y + off.z * off.z <= 0.25f) { nearest = along; hit.transform = g.transform; }
			}
			return hit.transform != null;
		}
	}
}
