/*
 * A plain stand-in for the Unity engine, a host that is not rebuilt: the members the scripts call,
 * and Scene, the host's loop. No rendering, gravity or collisions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public static Vector3 zero;
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion { public static Quaternion identity; }

	public struct Matrix4x4
	{
		public Vector3 scale;
		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) { return new Matrix4x4 { scale = scale }; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Screen { public static int width = 800, height = 600; }
	public static class Time { public static float deltaTime = 0.02f; }
	public class GUISkin { }

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static GUISkin skin;

		/// <summary>
		/// The button reads Input.touches directly and ignores the phase, unlike Unity's
		/// GUI.Button, which answers to OnGUI mouse events.
		/// </summary>
		public static bool Button(Rect rect, string text)
		{
			foreach (Touch touch in Input.touches)
			{
				float x = touch.position.x / matrix.scale.x - rect.x, y = (Screen.height - touch.position.y) / matrix.scale.y - rect.y;
				if (x >= 0 && x < rect.width && y >= 0 && y < rect.height)
				{
					return true;
				}
			}
			return false;
		}
	}

	public enum TouchPhase { Began }
	public struct Touch { public Vector3 position; public TouchPhase phase; }

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
	}

	public class Object
	{
		public string name;

		public static Object Instantiate(Object original)
		{
			GameObject from = (GameObject)original;
			GameObject copy = new GameObject(from.name + "(Clone)", from.tag, from.transform.position,
				from.components.ConvertAll(c => (Component)c.MemberwiseClone()).ToArray());
			Scene.objects.Add(copy);
			return copy;
		}

		public static void Destroy(Object obj) { Scene.destroyed.Add((GameObject)obj); }
	}

	public class GameObject : Object
	{
		public string tag;
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();
		public bool started;

		public GameObject(string name, string tag, Vector3 position, params Component[] parts)
		{
			this.name = name;
			this.tag = tag;
			transform.position = position;
			components.AddRange(parts);
			components.ForEach(c => c.gameObject = this);
		}

		public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }
		/// <summary>
		/// A tag that no object has gives an empty array here, unlike Unity, which throws for a tag
		/// that is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Scene.objects.FindAll(o => o.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
	}

	public class Transform
	{
		public Vector3 position;
		public Vector3 localPosition { get { return position; } set { position = value; } }
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				Scene.routines.Add(routine);
			}
		}
	}

	public enum ForceMode { Impulse }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		/// <summary>
		/// The mode is ignored and the mass is taken as 1, whereas Unity divides an impulse by the
		/// body's mass.
		/// </summary>
		public void AddForce(Vector3 impulse, ForceMode mode) { velocity = new Vector3(velocity.x + impulse.x, velocity.y + impulse.y, velocity.z + impulse.z); }
	}

	// A box of this size around its object.
	public class Collider : Component { public Vector3 size; }

	// Points straight down.
	public struct Ray { public Vector3 origin; }

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	// Looks straight down; its screen spans 20 world units across.
	public class Camera : Component
	{
		public static Camera main;

		public Ray ScreenPointToRay(Vector3 pixel)
		{
			float unit = 20f / Screen.width;
			Vector3 at = transform.position;
			return new Ray { origin = new Vector3(at.x + (pixel.x - Screen.width / 2f) * unit, at.y, at.z + (pixel.y - Screen.height / 2f) * unit) };
		}
	}

	public static class Physics
	{
		/// <summary>
		/// The cast goes straight down from the origin and takes the highest box top below it.
		/// Unity casts along the ray's direction against real collider shapes.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MinValue;
			foreach (GameObject o in Scene.objects)
			{
				Collider box = o.GetComponent<Collider>();
				Vector3 at = o.transform.position;
				float top = box == null ? float.MaxValue : at.y + box.size.y / 2;
				if (top < ray.origin.y && top > nearest && Math.Abs(ray.origin.x - at.x) <= box.size.x / 2 && Math.Abs(ray.origin.z - at.z) <= box.size.z / 2)
				{
					nearest = top;
					hit.collider = box;
				}
			}
			return hit.collider != null;
		}
	}

	public static class Resources
	{
		public static Dictionary<string, Object> assets = new Dictionary<string, Object>();
		/// <summary>
		/// An unknown path throws KeyNotFoundException here, unlike Unity, which returns null.
		/// </summary>
		public static Object Load(string path) { return assets[path]; }
	}

	// The host's loop, Unity's own: it holds the scene and plays frames of 0.02 s.
	public static class Scene
	{
		public static List<GameObject> objects = new List<GameObject>(), destroyed = new List<GameObject>();
		public static List<IEnumerator> routines = new List<IEnumerator>();

		public static void Frame()
		{
			GameObject[] now = objects.ToArray();
			Call(Array.FindAll(now, o => !o.started), "Start");
			Call(now, "FixedUpdate");
			foreach (GameObject o in now)
			{
				o.started = true;
				Rigidbody body = o.GetComponent<Rigidbody>();
				if (body != null)
				{
					Vector3 p = o.transform.position, v = body.velocity;
					o.transform.position = new Vector3(p.x + v.x * Time.deltaTime, p.y + v.y * Time.deltaTime, p.z + v.z * Time.deltaTime);
				}
			}
			IEnumerator[] waiting = routines.ToArray();
			Call(now, "Update");
			foreach (IEnumerator routine in waiting)
			{
				if (!routine.MoveNext())
				{
					routines.Remove(routine);
				}
			}
			Call(now, "OnGUI");
			objects.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			Input.touches = new Touch[0];
		}

		// Calls the scripts' private messages by name, as Unity does.
		private static void Call(GameObject[] group, string message)
		{
			foreach (GameObject o in group)
			{
				foreach (Component c in o.components)
				{
					MethodInfo method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic);
					if (method != null)
					{
						method.Invoke(c, null);
					}
				}
			}
		}
	}
}
