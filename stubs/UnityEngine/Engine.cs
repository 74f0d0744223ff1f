// Stands in for the Unity engine: the frame loop, time, input, quitting and scene loads.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	/// <summary>
	/// The host's side of the engine: the example and the tests run the frames through it.
	/// </summary>
	public static class Engine {
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<GameObject> doomed = new List<GameObject>();
		static List<(IEnumerator routine, double wakeAt)> routines = new List<(IEnumerator, double)>();
		static double time;

		/// <summary>
		/// Starts every component not yet started, then updates every live one, resumes the coroutines
		/// whose wait has passed, and at the end destroys what was destroyed and loads a requested scene.
		/// </summary>
		public static void RunFrame(float deltaTime) {
			Time.deltaTime = deltaTime;
			time += deltaTime;
			Input.NextFrame();
			List<MonoBehaviour> fresh;
			while((fresh = Behaviours().Where(b => !b.started).ToList()).Count > 0) {
				foreach(MonoBehaviour b in fresh) {
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach(MonoBehaviour b in Behaviours())
				Call(b, "Update");
			foreach(var r in routines.Where(r => r.wakeAt <= time).ToList()) {
				routines.Remove(r);
				Resume(r.routine);
			}

			if(SceneManager.loading != null) {
				doomed.AddRange(scene);
				routines.Clear();
			}
			foreach(GameObject g in doomed) {
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
				scene.Remove(g);
			}
			doomed.Clear();
			if(SceneManager.loading != null) {
				SceneManager.activeIndex = SceneManager.loading.Value;
				SceneManager.loading = null;
				SceneManager.sceneBuilder(SceneManager.activeIndex);
			}
		}

		static List<MonoBehaviour> Behaviours() {
			return scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
		}

		/// <summary>
		/// Calls the method of that name on the component's class or the nearest base class that declares one.
		/// </summary>
		static void Call(MonoBehaviour b, string name) {
			for(System.Type t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType) {
				MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, System.Type.EmptyTypes);
				if(m != null) {
					m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}

		/// <summary>
		/// Runs the coroutine up to its next yield, a WaitForSeconds, and wakes it once that time has passed.
		/// </summary>
		internal static void Resume(IEnumerator routine) {
			if(routine.MoveNext())
				routines.Add((routine, time + ((WaitForSeconds)routine.Current).seconds));
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	/// <summary>
	/// A button that the host taps reads as down in the next frame and as up in the frame after.
	/// </summary>
	public static class Input {
		static HashSet<string> tapped = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();

		public static void Tap(string button) {
			tapped.Add(button);
		}

		internal static void NextFrame() {
			up = down;
			down = tapped;
			tapped = new HashSet<string>();
		}

		public static bool GetButtonDown(string buttonName) {
			return down.Contains(buttonName);
		}

		public static bool GetButtonUp(string buttonName) {
			return up.Contains(buttonName);
		}
	}

	public static class Application {
		public static bool quitRequested { get; private set; }

		public static void Quit() {
			quitRequested = true;
		}
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public int buildIndex;
	}

	/// <summary>
	/// A load takes effect at the end of the frame: every scene object is destroyed, then the host's
	/// sceneBuilder builds the scene of that build index.
	/// </summary>
	public static class SceneManager {
		public static System.Action<int> sceneBuilder;
		internal static int? loading;
		internal static int activeIndex;

		public static void LoadScene(int sceneBuildIndex) {
			loading = sceneBuildIndex;
		}

		public static Scene GetActiveScene() {
			return new Scene { buildIndex = activeIndex };
		}
	}
}
