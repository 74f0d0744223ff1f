// Stands in for the Unity engine: the built-in components, values and resources that src/ uses.
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1f;
		}

		public static readonly Color red = new Color(1f, 0f, 0f), green = new Color(0f, 1f, 0f), blue = new Color(0f, 0f, 1f);
		public static readonly Color yellow = new Color(1f, 0.92f, 0.016f), white = new Color(1f, 1f, 1f), gray = new Color(0.5f, 0.5f, 0.5f);
	}

	public class Sprite : Object {
	}

	public class SpriteRenderer : Component {
		public Color color;
		public Sprite sprite;
		public bool enabled = true;
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}
	}

	public class Camera : Component {
		public static Camera main { get { return GameObject.FindWithTag("MainCamera").GetComponent<Camera>(); } }
	}

	/// <summary>
	/// Reads the Resources folder that the build copies next to the program.
	/// </summary>
	public static class Resources {
		static string PathOf(string path) {
			return Path.Combine(System.AppContext.BaseDirectory, "Resources", path);
		}

		/// <summary>
		/// Reads a prefab, one line a component: its class, then name=value for each field it sets. The
		/// prefab stays outside the scene. Returns null where there is no such file.
		/// </summary>
		public static Object Load(string path, System.Type systemTypeInstance) {
			string file = PathOf(path) + ".prefab";
			if(!File.Exists(file))
				return null;
			GameObject prefab = new GameObject(Path.GetFileName(path), false);
			foreach(string line in File.ReadAllLines(file)) {
				string[] words = line.Split(' ');
				Component c = prefab.AddComponent(System.AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(words[0])).First(t => t != null));
				foreach(string[] setting in words.Skip(1).Select(w => w.Split('='))) {
					FieldInfo field = c.GetType().GetField(setting[0]);
					field.SetValue(c, System.Convert.ChangeType(setting[1], field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
				}
			}
			return prefab;
		}

		/// <summary>
		/// One T a file in that folder, in name order.
		/// </summary>
		public static T[] LoadAll<T>(string path) where T : Object, new() {
			return Directory.GetFiles(PathOf(path)).OrderBy(f => f, System.StringComparer.Ordinal).Select(f => new T { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public Color color;
	}
}
