// A plain stand-in for the Unity engine, which is not rebuilt here: the members that src/ and its host use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine.UI { }

namespace UnityEngine {

	/// <summary>
	/// The type is ignored, and AddComponent here adds no required component, unlike Unity, which
	/// adds it.
	/// </summary>
	public class RequireComponentAttribute : Attribute {
		public RequireComponentAttribute(Type type) { }
	}

	public enum KeyCode { C }

	public class Object {
		public string name;
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform { get; }
		readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		/// <summary>
		/// A message that no component handles is ignored here, while Unity's default
		/// RequireReceiver option logs an error.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (Component c in components)
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		public static void print(object message) => Console.WriteLine(message);
	}

	public class Camera : Component {
		public float depth;
		public Rect rect = new Rect(0, 0, 1, 1);
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles;

		// Positive pitch looks down.
		public void LookAt(Vector3 worldPosition) {
			Vector3 d = worldPosition + position * -1;
			// Angles stay within -180 to 180 here, while Unity reads eulerAngles back in 0 to 360.
			eulerAngles = new Vector3(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)), MathF.Atan2(d.x, d.z), 0) * (1 / Mathf.Deg2Rad);
		}

		public Vector3 InverseTransformDirection(Vector3 direction) =>
			new Quaternion(N.Quaternion.Inverse(Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z).q)) * direction;
	}

	public record struct Vector3(float x, float y, float z) {
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public record struct Quaternion(N.Quaternion q) {
		// Unity turns about z, x, then y: System.Numerics' roll, pitch, yaw.
		public static Quaternion Euler(float x, float y, float z) =>
			new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));

		public static Vector3 operator *(Quaternion rotation, Vector3 point) {
			N.Vector3 v = N.Vector3.Transform(new N.Vector3(point.x, point.y, point.z), rotation.q);
			return new Vector3(v.X, v.Y, v.Z);
		}
	}

	public record struct Rect(float x, float y, float width, float height);

	public static class Mathf {
		internal const float Deg2Rad = MathF.PI / 180;

		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

		// Critically damped, solved exactly over Time.deltaTime; turns the short way round.
		public static float SmoothDampAngle(float current, float target, ref float currentVelocity, float smoothTime) {
			target = current + (float)Math.IEEERemainder(target - current, 360);
			float omega = 2 / smoothTime, change = current - target, dt = Time.deltaTime;
			float spring = (currentVelocity + omega * change) * dt, decay = MathF.Exp(-omega * dt);
			currentVelocity = (currentVelocity - omega * spring) * decay;
			return target + (change + spring) * decay;
		}
	}

	public static class Time {
		/// <summary>
		/// Every frame lasts a fixed 0.02 s here, while Unity measures each frame.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Screen {
		public static int width = 800, height = 600;
	}

	// Set by the host: held keys, and the point pressed this frame in GUI coordinates.
	public static class Input {
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static Vector3? press;
		public static bool GetKey(KeyCode key) => held.Contains(key);
	}

	public static class Application {
		/// <summary>
		/// Both only print here, while Unity opens the page or loads the scene.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
		public static void LoadLevel(int index) => Console.WriteLine("LoadLevel " + index);
	}

	public class Texture : Object { }

	public class GUIStyle { }

	public static class Resources {
		public static Object Load(string path) =>
			File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture { name = path } : null;
	}

	public static class GUI {
		/// <summary>
		/// Draws nothing in this stub.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image) { }
		public static bool Button(Rect position, Texture image, GUIStyle style) => Pressed(position);
		public static bool Button(Rect position, string text, GUIStyle style) => Pressed(position);
		static bool Pressed(Rect r) => Input.press is Vector3 p && p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;
	}
}
