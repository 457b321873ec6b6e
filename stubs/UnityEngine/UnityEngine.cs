/*
 * A plain stand-in for the Unity game engine, not the engine itself: only the members that the
 * game's scripts, the start (example/) and the tests call, each doing the plain work that lets the
 * scripts run. The host (example/) plays the engine's loop: it builds the levels, calls the scripts'
 * messages, moves rigidbodies, advances Time.time and removes what Destroy made due. A Quaternion
 * here keeps its three rotated axes, which is all that Transform needs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		/// <summary>Engine time at which the host takes this object out of the scene.</summary>
		public float destroyAt = float.PositiveInfinity;

		/// <summary>Copies a GameObject with its components, field values kept, into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)");
			copy.components.Clear();
			foreach (var c in source.components) {
				var k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj, float t = 0) {
			if (obj != null) obj.destroyAt = Math.Min(obj.destroyAt, Time.time + t);
		}
	}

	public class GameObject : Object {
		/// <summary>The objects of the loaded level, in the order they joined it.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			components.Add(new Transform { gameObject = this });
			scene.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));

		public static GameObject Find(string name) => scene.Find(g => g.name == name);

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

		/// <summary>Calls the method of that name, of any visibility, on each of this object's scripts.</summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (var c in components.ToArray()) {
				var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (c is MonoBehaviour && m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public Component GetComponent(string type) => gameObject.GetComponent(type);
	}

	public class MonoBehaviour : Component {
		public static void print(object message) => Console.WriteLine(message);
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 up => rotation * Vector3.up;
		public Vector3 forward => rotation * Vector3.forward;

		/// <summary>Moves by the translation in this object's own axes.</summary>
		public void Translate(Vector3 translation) => position = position + rotation * translation;

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}

	public class Rigidbody : Component {
		public Vector3 velocity;

		/// <summary>One physics step of 0.02 s on a mass of 1.</summary>
		public void AddForce(Vector3 force) => velocity = velocity + force * 0.02f;
	}

	public class Collision {
		public GameObject gameObject;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 back => new Vector3(0, 0, -1);

		public Vector3 normalized => this * (1 / (float)Math.Sqrt(x * x + y * y + z * z));

		public static Vector3 Cross(Vector3 a, Vector3 b) =>
			new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() =>
			string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	public struct Quaternion {
		Vector3 right, up, forward;

		public static Quaternion identity =>
			new Quaternion { right = Vector3.right, up = Vector3.up, forward = Vector3.forward };

		public static Vector3 operator *(Quaternion q, Vector3 v) => q.right * v.x + q.up * v.y + q.forward * v.z;

		/// <summary>Turns forward along the direction, keeping up as near to world up as it can.</summary>
		public static Quaternion LookRotation(Vector3 forward) {
			var f = forward.normalized;
			var r = Vector3.Cross(Vector3.up, f).normalized;
			return new Quaternion { right = r, up = Vector3.Cross(f, r), forward = f };
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Screen {
		public static int width = 800, height = 600;
	}

	/// <summary>Draws as lines on standard output.</summary>
	public static class GUI {
		/// <summary>The label of the button the player clicks this frame.</summary>
		public static string clicked;

		public static void Label(Rect position, string text) => Console.WriteLine("Label: " + text);

		public static bool Button(Rect position, string text) {
			Console.WriteLine("Button: " + text);
			return text == clicked;
		}
	}

	public static class Application {
		public static int loadedLevel;
		/// <summary>Asked of the host, which loads the level at the end of the frame or stops.</summary>
		public static int? levelRequested;
		public static bool quitRequested;

		public static void LoadLevel(int index) => levelRequested = index;
		public static void Quit() => quitRequested = true;
	}

	public static class Time {
		public static float time;
	}

	public static class Input {
		/// <summary>What the player holds and presses this frame.</summary>
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<string> buttonsDown = new HashSet<string>();

		public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
		public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		/// <summary>max is excluded.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}
}
