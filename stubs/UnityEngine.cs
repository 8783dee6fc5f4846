// A stand-in for the Unity engine, not Unity: what src/ calls, a scene and a frame loop. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
	}

	public struct Color
	{
		public float r, g, b, a;
	}

	public enum KeyCode { F, G }

	public class GameObject
	{
		public static List<GameObject> scene = new();
		internal List<Component> components = new();
		string tag;

		public GameObject(string tag = null){
			this.tag = tag;
			scene.Add(this);
			AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new(){
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type){
			return components.Find(c => type.IsInstanceOfType(c));
		}

		/// <summary>
		/// An undefined tag just gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag){
			return scene.Find(o => o.tag == tag);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Renderer renderer => (Renderer) gameObject.GetComponent(typeof(Renderer));
		public Transform transform => (Transform) gameObject.GetComponent(typeof(Transform));
	}

	public class Transform : Component
	{
		public Vector3 position, forward;

		public void LookAt(Transform target){
			float x = target.position.x - position.x, y = target.position.y - position.y, z = target.position.z - position.z;
			float length = MathF.Sqrt(x * x + y * y + z * z);
			forward = new Vector3 { x = x / length, y = y / length, z = z / length };
		}
	}

	public class Renderer : Component
	{
		public Material material = new();
	}

	public class Material
	{
		public Color color = new() { r = 1, g = 1, b = 1, a = 1 };
		public Dictionary<string, Vector2> offsets = new(), scales = new();

		public void SetTextureOffset(string name, Vector2 value){
			offsets[name] = value;
		}

		public void SetTextureScale(string name, Vector2 value){
			scales[name] = value;
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Yielded values are ignored here, so every yield waits one frame, unlike Unity, which
		/// honours its yield instructions.
		/// </summary>
		public void StartCoroutine(IEnumerator routine){
			if(routine.MoveNext())
				Engine.routines.Add(routine);
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t){
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}
	}

	public static class Time
	{
		public static float time, deltaTime;
	}

	public static class Input
	{
		internal static KeyCode[] keys;

		public static bool GetKeyDown(KeyCode key){
			return Array.IndexOf(keys, key) >= 0;
		}
	}

	public static class Debug
	{
		public static void Log(object message){
			Console.WriteLine(message);
		}
	}

	public static class Engine
	{
		internal static List<IEnumerator> routines = new();
		static HashSet<MonoBehaviour> started = new();

		public static void Frame(float deltaTime, params KeyCode[] keys){
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Input.keys = keys;
			IEnumerator[] kept = routines.ToArray();
			List<MonoBehaviour> behaviours = GameObject.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach(MonoBehaviour behaviour in behaviours)
				if(started.Add(behaviour))
					behaviour.GetType().GetMethod("Start")?.Invoke(behaviour, null);
			foreach(MonoBehaviour behaviour in behaviours)
				behaviour.GetType().GetMethod("Update")?.Invoke(behaviour, null);
			foreach(IEnumerator routine in kept)
				if(!routine.MoveNext())
					routines.Remove(routine);
		}
	}
}
