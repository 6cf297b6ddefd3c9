// Stand-in for the Unity engine (namespace UnityEngine), the host that loads the game's scenes and
// calls its scripts. Unity is not rebuilt: this holds only the members that the game's scripts, the
// example and the tests call, in Unity's own names, doing what the game relies on (see Host.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public class SerializeField : Attribute
	{
	}

	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		private static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

		// A destroyed object compares equal to null and is false as a bool.
		public static implicit operator bool(Object o) => Alive(o);

		public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override string ToString() => this.name;

		// Takes effect at the end of the frame in which t scaled seconds have passed.
		public static void Destroy(Object obj, float t = 0f) => Host.destroys.Add((obj, Host.time + t));

		public static void DestroyObject(Object obj) => Destroy(obj);

		// The active objects of the loaded scene and their components.
		public static T[] FindObjectsOfType<T>() where T : Object =>
			Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			this.AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform => (Transform)this.components[0];

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy => this.activeSelf && !this.destroyed && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => this.activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			this.components.Add(component);
			if (component is MonoBehaviour script)
			{
				Host.scripts.Add(script);
			}
			return component;
		}

		public Component GetComponent(Type type) => this.components.FirstOrDefault(type.IsInstanceOfType);

		public T GetComponent<T>() => (T)(object)this.GetComponent(typeof(T));

		// Itself first, then its active children, depth first.
		public T[] GetComponentsInChildren<T>() => this.Tree().SelectMany(g => g.components.OfType<T>()).ToArray();

		private IEnumerable<GameObject> Tree() =>
			this.transform.children.Where(c => c.gameObject.activeSelf).SelectMany(c => c.gameObject.Tree()).Prepend(this);

		public bool CompareTag(string tag) => this.tag == tag;

		public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public static GameObject FindGameObjectWithTag(string tag) => Host.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => this.gameObject.transform;

		public T GetComponent<T>() => this.gameObject.GetComponent<T>();

		public T[] GetComponentsInChildren<T>() => this.gameObject.GetComponentsInChildren<T>();

		public bool CompareTag(string tag) => this.gameObject.CompareTag(tag);
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		public void StartCoroutine(string methodName) => Host.Start(this, (IEnumerator)Host.Call(this, methodName), methodName);

		public void StartCoroutine(IEnumerator routine) => Host.Start(this, routine, null);

		public void StopCoroutine(string methodName) => Host.routines.RemoveAll(r => r.owner == this && r.name == methodName);

		public void Invoke(string methodName, float time) => this.StartCoroutine(this.InvokeAfter(methodName, time));

		private IEnumerator InvokeAfter(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Host.Call(this, methodName);
		}

		public static void print(object message) => Console.WriteLine(message);
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();

		private Transform parentTransform;

		public Vector3 position { get; set; }

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 eulerAngles => this.rotation.eulerAngles;

		// The hierarchy only: a child keeps its own world position.
		public Transform parent
		{
			get => this.parentTransform;
			set
			{
				this.parentTransform?.children.Remove(this);
				this.parentTransform = value;
				value?.children.Add(this);
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) => this.rotation = this.rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

		public void LookAt(Transform target)
		{
			if (target)
			{
				this.rotation = Quaternion.LookRotation(target.position - this.position);
			}
		}

		public void DetachChildren()
		{
			foreach (Transform child in this.children.ToArray())
			{
				child.parent = null;
			}
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0f, 1f, 0f);

		public static Vector3 forward => new Vector3(0f, 0f, 1f);

		public float magnitude => MathF.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z);

		public Vector3 normalized => this.magnitude > 1e-5f ? this / this.magnitude : new Vector3();

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 operator *(float d, Vector3 a) => a * d;

		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		// Never overshoots the target.
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 gap = target - current;
			return gap.magnitude <= maxDistanceDelta ? target : current + gap.normalized * maxDistanceDelta;
		}

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", this.x, this.y, this.z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		// Degrees 0–360, for the Z, then X, then Y order of Euler.
		public Vector3 eulerAngles => new Vector3(
			Degrees(MathF.Asin(Math.Clamp(2f * (this.w * this.x - this.y * this.z), -1f, 1f))),
			Degrees(MathF.Atan2(2f * (this.w * this.y + this.x * this.z), 1f - 2f * (this.x * this.x + this.y * this.y))),
			Degrees(MathF.Atan2(2f * (this.w * this.z + this.x * this.y), 1f - 2f * (this.x * this.x + this.z * this.z))));

		private static float Degrees(float radians) => (radians * Mathf.Rad2Deg % 360f + 360f) % 360f;

		private static Quaternion Axis(Vector3 axis, float degrees)
		{
			float half = degrees * Mathf.Deg2Rad / 2f;
			axis = axis * MathF.Sin(half);
			return new Quaternion(axis.x, axis.y, axis.z, MathF.Cos(half));
		}

		// Applies Z, then X, then Y.
		public static Quaternion Euler(float x, float y, float z) =>
			Axis(Vector3.up, y) * Axis(new Vector3(1f, 0f, 0f), x) * Axis(Vector3.forward, z);

		// The up vector is Vector3.up, so the rotation is a pitch and a yaw.
		public static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 f = forward.normalized;
			return Euler(-MathF.Asin(f.y) * Mathf.Rad2Deg, MathF.Atan2(f.x, f.z) * Mathf.Rad2Deg, 0f);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			float sign = dot < 0f ? -1f : 1f, wa = 1f - t, wb = t;
			float angle = MathF.Acos(Math.Min(dot * sign, 1f));
			if (angle > 1e-3f)
			{
				wa = MathF.Sin((1f - t) * angle) / MathF.Sin(angle);
				wb = MathF.Sin(t * angle) / MathF.Sin(angle);
			}
			wb *= sign;
			Quaternion q = new Quaternion(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
			float length = MathF.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = 2f * Vector3.Cross(u, v);
			return v + q.w * t + Vector3.Cross(u, t);
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180f;

		public const float Rad2Deg = 180f / MathF.PI;

		public static int FloorToInt(float f) => (int)MathF.Floor(f);

		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);

		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);

		// Goes the short way round.
		public static float LerpAngle(float a, float b, float t) => a + (((b - a) % 360f + 540f) % 360f - 180f) * Clamp01(t);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1f, 1f, 1f);

		public static Color green => new Color(0f, 1f, 0f);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", this.r, this.g, this.b, this.a);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1f;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) => ints[key] = value;

		public static void DeleteAll() => ints.Clear();
	}

	public static class Application
	{
		public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);

		// There is no browser here: the address is printed.
		public static void OpenURL(string url) => Console.WriteLine("open " + url);
	}

	// There is no sound card: Play only marks the source as playing.
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => this.isPlaying = true;
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;

		public static bool pause { get; set; }
	}

	// There is no screen: a renderer only holds its material.
	public class Renderer : Component
	{
		public Material material { get; set; }
	}

	public class Material : Object
	{
		public Material(string name)
		{
			this.name = name;
		}
	}

	public static class Gizmos
	{
		public static Color color { get; set; }

		public static void DrawLine(Vector3 from, Vector3 to)
		{
		}

		public static void DrawWireSphere(Vector3 center, float radius)
		{
		}
	}

	public class Collider : Component
	{
		public bool isTrigger { get; set; }
	}

	public class SphereCollider : Collider
	{
		public float radius { get; set; } = 0.5f;
	}

	public class Collision
	{
		internal Collision(GameObject other)
		{
			this.gameObject = other;
		}

		public GameObject gameObject { get; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
