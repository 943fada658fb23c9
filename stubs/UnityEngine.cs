// A stand-in for the Unity engine that draws and simulates nothing: the members src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => default;
		public static Vector2 right => new Vector2(1, 0);
		public static Vector2 up => new Vector2(0, 1);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static implicit operator Vector3(Vector2 v) => new Vector3 { x = v.x, y = v.y };
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static float Distance(Vector2 a, Vector2 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		public static Vector2 Lerp(Vector2 a, Vector2 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
		public override string ToString() => $"({x:0.00}, {y:0.00})";
	}

	public struct Vector3 { public float x, y, z; }

	public struct Quaternion { }
	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) => mask.value;
	}
	public struct RaycastHit2D { public Collider2D collider; public Vector2 point; }
	public enum Color { cyan, red }
	public enum KeyCode { X }

	public class Object
	{
		public virtual string name { get; set; }

		public static Object Instantiate(Object original, Vector2 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name);
			foreach (var c in ((GameObject)original).components.Skip(1))
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			return copy;
		}

		/// <summary>
		/// Removes the object at once, unlike Unity, which destroys it after the current update.
		/// </summary>
		public static void Destroy(Object obj) => GameObject.scene.Remove((GameObject)obj);
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new();
		public string tag;
		public int layer;
		public List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			scene.Add(this);
		}

		public Transform transform => GetComponent<Transform>();
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject FindGameObjectWithTag(string tag) => scene.Find(g => g.tag == tag);

		/// <summary>
		/// A message that no component handles is silently dropped here, unlike Unity, whose
		/// default logs an error for a missing receiver.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var c in components.ToArray())
			{
				var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				try { m?.Invoke(c, m.GetParameters().Length > 0 ? new[] { value } : null); }
				catch (TargetInvocationException e) { Debug.LogError(e.InnerException.Message); }
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public override string name => gameObject.name;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public bool CompareTag(string tag) => gameObject.tag == tag;
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Runs the coroutine only up to its first yield and never resumes it, unlike Unity, which
		/// continues it in later frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => routine.MoveNext();
	}

	public class Transform : Component
	{
		/// <summary>
		/// A parent does not move its children in this stub, unlike Unity, where position follows
		/// the parent.
		/// </summary>
		public Vector2 position;
		public Quaternion rotation;
		public Transform parent;
		public Transform FindChild(string name) => GameObject.scene.Find(g => g.transform.parent == this && g.name == name)?.transform;
	}

	public class RectTransform : Transform { }
	public class Collider2D : Component { }
	public class ConstantForce2D : Component { public Vector2 force; }

	public class Camera
	{
		public static Camera main = new();
		/// <summary>
		/// Returns the point unchanged, unlike Unity, which converts screen to world coordinates
		/// through the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public static class Physics2D
	{
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			var step = direction * (1 / Vector2.Distance(direction, Vector2.zero));
			for (float i = 0; i <= distance * 100; i++)
			{
				var point = origin + step * (i / 100);
				var hit = GameObject.scene.Where(g => (layerMask >> g.layer & 1) == 1 && Vector2.Distance(point, g.transform.position) <= 0.5f)
					.Select(g => g.GetComponent<Collider2D>()).FirstOrDefault(c => c != null);
				if (hit != null)
					return new RaycastHit2D { collider = hit, point = point };
			}
			return default;
		}
	}

	public static class Input
	{
		public static HashSet<string> held = new(), heldBefore = new();
		public static float horizontal;
		public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !heldBefore.Contains(buttonName);
		public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString());
		public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
		public static float GetAxisRaw(string axisName) => horizontal;
	}

	public static class Time { public static float time, deltaTime; }

	public static class Mathf
	{
		public static float Cos(float f) => MathF.Cos(f);
		public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine("error: " + message);
		public static void DrawLine(Vector2 start, Vector2 end, Color color) => Console.WriteLine($"line {start} {end} {color}");
	}
}
