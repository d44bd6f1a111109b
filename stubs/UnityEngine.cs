// Stands in for the Unity engine, which can't run here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute;

	public record struct LayerMask(int value);

	public record struct Vector3(float x, float y, float z)
	{
		public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
	}

	public record struct Vector2(float x, float y);

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static bool quit;
		public static void Quit()
		{
			Debug.Log("quit");
			quit = true;
		}
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Input
	{
		public static float horizontal;
		public static bool jump;
		/// <summary>
		/// Ignores the axis name and returns the one horizontal value set by the loop, where Unity
		/// reads the named axis.
		/// </summary>
		public static float GetAxis(string axisName) => horizontal;
		public static bool GetButtonDown(string buttonName) => jump;
	}

	public class Object
	{
		bool destroyed;
		/// <summary>
		/// Marks the object at once and logs it, where Unity destroys at the end of the frame
		/// without logging.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			Debug.Log(((GameObject)obj).name + " destroyed");
		}

		public static implicit operator bool(Object obj) => obj?.destroyed == false;
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = [];
		public string name;
		public int layer;
		public bool activeSelf = true;
		public Transform transform;
		List<Component> components = [];

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public void SetActive(bool value)
		{
			if (value != activeSelf)
				Debug.Log(name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			components.Add(new T { gameObject = this });
			return (T)components[^1];
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components)
				component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, value == null ? null : [value]);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Collider2D : Component
	{
		public Vector2 size;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
	}

	public class Sprite : Object;

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class MonoBehaviour : Component
	{
		public static List<(float time, GameObject gameObject, string methodName)> invoked = [];
		public void Invoke(string methodName, float time) => invoked.Add((Time.time + time, gameObject, methodName));
	}

	public static class Physics2D
	{
		/// <summary>
		/// Tests the point against each collider's box grown by the radius on each axis, a coarser
		/// test than Unity's circle overlap.
		/// </summary>
		public static Collider2D OverlapCircle(Vector2 point, float radius, LayerMask layerMask) => GameObject.scene.Where(obj => obj && (layerMask.value & 1 << obj.layer) != 0).Select(obj => obj.GetComponent<Collider2D>())
			.FirstOrDefault(collider => collider && Math.Abs(collider.transform.position.x - point.x) <= collider.size.x / 2 + radius && Math.Abs(collider.transform.position.y - point.y) <= collider.size.y / 2 + radius);
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single
	}

	public static class SceneManager
	{
		public static string loaded;
		public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			Debug.Log("load scene " + sceneName);
			loaded = sceneName;
		}
	}
}
