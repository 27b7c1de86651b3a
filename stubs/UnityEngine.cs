// Stand-in for the Unity engine, which is not on these machines and is not rebuilt: the members
// that the scripts call, and Engine, which plays the engine's part for the example and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<(float at, IEnumerator routine)> waits = new List<(float, IEnumerator)>();
		static float time;

		// A new behaviour gets OnEnable and Start, every one gets Update, then the clock moves on
		// and each coroutine whose wait has run out resumes.
		public static void Frame(float deltaTime)
		{
			foreach (var b in behaviours.ToArray())
				if (!b.started)
				{
					b.started = true;
					Call(b, "OnEnable");
					Call(b, "Start");
				}
			foreach (var b in behaviours.ToArray())
				Call(b, "Update");
			time += deltaTime;
			var due = waits.FindAll(w => w.at <= time);
			waits.RemoveAll(w => w.at <= time);
			foreach (var w in due)
				Resume(w.routine);
		}

		public static void Clear()
		{
			objects.Clear();
			behaviours.Clear();
			waits.Clear();
			time = 0;
		}

		static void Call(MonoBehaviour b, string name) =>
			b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				waits.Add((time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
		}
	}

	public class Object
	{
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name) { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var component = new T { gameObject = this };
			Engine.behaviours.Add(component);
			return component;
		}

		public static GameObject Find(string name) => Engine.objects.Find(g => g.name == name);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.FindAll(g => g.tag == tag).ToArray();
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform => gameObject.transform;

		public void StartCoroutine_Auto(IEnumerator routine) => Engine.Resume(routine);
	}

	// World values: parenting keeps them.
	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;
	}

	public struct Vector2
	{
		public float x, y;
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

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) =>
			new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);

		public override string ToString() => $"({x}, {y}, {z})";
	}

	// Holds its angles: nothing here combines rotations.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		// The float form includes max, the int form excludes it.
		public static float Range(float min, float max) => min + (max - min) * random.Next(0x1000001) / 0x1000000f;

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class AnimationCurve { }

	public class ExecuteInEditMode : Attribute { }
}
