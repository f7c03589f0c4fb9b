// Stand-in for the Unity engine: only what src/ and the start call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;

		public static GameObject Instantiate(GameObject original) {
			GameObject copy = new GameObject();
			foreach (Component component in original.components) {
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			return copy;
		}

		// The engine sends a destroyed object nothing more.
		public static void Destroy(Object obj) {
			obj.destroyed = true;
		}

		// Nothing is unloaded here, so every object outlives a scene load.
		public static void DontDestroyOnLoad(Object obj) {
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.Find(component => component is T) as T;
		}

		// Calls the method, private ones too, on each component, as the engine does.
		public void SendMessage(string methodName) {
			foreach (Component component in components) {
				if (!destroyed) {
					component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component {
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		static Scene active;

		public static Scene GetActiveScene() {
			return active;
		}

		public static void LoadScene(string sceneName) {
			active.name = sceneName;
		}
	}
}

namespace UnityEngine.UI {
}
