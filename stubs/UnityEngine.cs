// Stand-in for the Unity engine: only what the scripts and the example call, played at a fixed time step.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) {}
	}

	public class GameObject {
		public string name;
		public bool activeSelf = true;
		public Transform transform;
		List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
		}
		/// <summary>
		/// Behaviours on an inactive object still get Start and Update in this stub, unlike Unity,
		/// which skips them.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				MonoBehaviour.behaviours.Add(behaviour);
			return component;
		}
		public T GetComponent<T>() where T : Component { return components.Find(component => component is T) as T; }
	}

	public class Component {
		public GameObject gameObject;
		public string name { get { return gameObject.name; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component {}

	public class TextMesh : Component {
		public string text;
	}

	public class AudioClip {}

	public class AudioSource : Component {
		public bool isPlaying;
		public void PlayOneShot(AudioClip clip) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		/// <summary>
		/// Kept only in memory, unlike Unity, which stores them between runs.
		/// </summary>
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static int GetInt(string key) { return ints.GetValueOrDefault(key); }
	}

	public class MonoBehaviour : Component {
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static double time;
		bool started;
		List<Repeat> repeats = new List<Repeat>();

		class Repeat {
			public string method;
			public double due, rate;
		}

		public static void Play(float seconds) {
			for (double end = time + seconds; time < end; time += 0.02) {
				foreach (MonoBehaviour behaviour in behaviours.ToArray())
					behaviour.Frame();
			}
		}
		void Frame() {
			if (!started) {
				started = true;
				Call("Start");
			}
			Call("Update");
			foreach (Repeat repeat in repeats.ToArray()) {
				while (repeats.Contains(repeat) && repeat.due <= time) {
					repeat.due += repeat.rate;
					Call(repeat.method);
				}
			}
		}
		void Call(string method) {
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			repeats.Add(new Repeat { method = methodName, due = MonoBehaviour.time + time, rate = repeatRate });
		}
		public void CancelInvoke() { repeats.Clear(); }
	}
}

namespace UnityEngine.UI {}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		static Scene active;
		public static Scene GetActiveScene() { return active; }
		/// <summary>
		/// Takes effect at once and destroys no object, unlike Unity, which loads on the next frame
		/// and drops the old scene's objects.
		/// </summary>
		public static void LoadScene(string sceneName) {
			MonoBehaviour.behaviours.Clear();
			active.name = sceneName;
		}
	}
}
