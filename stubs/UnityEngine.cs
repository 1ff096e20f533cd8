// A plain stand-in for the Unity engine, which is not rebuilt here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		public string tag;
		public bool activeSelf = true;
		public Transform transform = new();
		List<Component> components = new();
		public T AddComponent<T>() where T : Component, new() { components.Add(new T { gameObject = this }); return (T)components[^1]; }
		public T GetComponent<T>() => (T)(object)components.Find(component => component is T);
		public void SetActive(bool value) => activeSelf = value;
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => GetComponent<Renderer>();
		public Collider2D collider2D => GetComponent<Collider2D>();
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		static float time;
		static List<(IEnumerator routine, float wake)> routines = new();
		bool started;
		/// <summary>
		/// Unlike Unity, whose SendMessage returns void and reaches every MonoBehaviour on the game
		/// object, this stub calls only this component's method, returns its result, and does
		/// nothing when the method is missing.
		/// </summary>
		public object SendMessage(string methodName, params object[] args) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
		public void StartCoroutine(string methodName) => Resume((IEnumerator)SendMessage(methodName));
		static void Resume(IEnumerator routine) {
			// Every yielded value is cast to WaitForSeconds here, whereas Unity also accepts null
			// and other yield instructions.
			if (routine.MoveNext()) routines.Add((routine, time + ((WaitForSeconds)routine.Current).seconds));
		}
		public static void Frame(float deltaTime, params MonoBehaviour[] behaviours) {
			Time.deltaTime = deltaTime;
			time += deltaTime;
			foreach (MonoBehaviour behaviour in Array.FindAll(behaviours, b => b.gameObject.activeSelf)) {
				if (!behaviour.started) { behaviour.started = true; behaviour.SendMessage("Start"); }
				behaviour.SendMessage("Update");
			}
			foreach (var due in routines.FindAll(r => r.wake <= time)) { routines.Remove(due); Resume(due.routine); }
		}
	}

	public class Transform { public Vector3 position, eulerAngles, localScale; }
	public class Material { public Color color; }
	public class Renderer : Component { public Material material = new(); }
	public class Collider2D : Component { public bool enabled = true; }
	public class Animator : Component { public string state; public void Play(string stateName) => state = stateName; }
	public record Collision2D(GameObject gameObject);
	public record WaitForSeconds(float seconds);

	public record struct Color(float r, float g, float b, float a);
	public record struct Vector2(float x, float y) {
		public void Normalize() { float length = MathF.Sqrt(x * x + y * y); x /= length; y /= length; }
	}
	public record struct Vector3(float x, float y, float z) {
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
	}

	public static class Mathf {
		public static float Sin(float f) => MathF.Sin(f);
		public static float Atan2(float y, float x) => MathF.Atan2(y, x);
	}
	public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
	public static class Time { public static float deltaTime; }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
}
