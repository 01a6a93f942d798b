// Stands in for the Unity engine (UnityEngine): only the members that the scripts and the example call.
// The example's host plays Unity's part: it sets each frame's input and loads the scenes.
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	// the input of the current frame: the host sets it before the frame and clears it after
	public static class Input
	{
		public static Vector3 mousePosition;
		public static KeyCode keyDown = KeyCode.None;
		public static int mouseButtonDown = -1;

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDown;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == mouseButtonDown;
		}
	}

	public static class Application
	{
		// the folder the game keeps its files in, set by the host
		public static string persistentDataPath;

		// the host runs frames while this holds
		public static bool isPlaying;

		public static void Quit()
		{
			// In Unity isPlaying is read-only and Quit ends the player. Here Quit only clears the
			// flag, which stops the host's loop.
			isPlaying = false;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	// one orthographic camera: a 1920 x 1080 pixel screen, orthographic size 5, at z -10 looking along +z
	public class Camera
	{
		public static Camera main = new Camera();

		public Ray ScreenPointToRay(Vector3 position)
		{
			float unitsPerPixel = 5f / 540f; // the orthographic size spans half the screen's height
			Vector3 origin = new Vector3((position.x - 960) * unitsPerPixel, (position.y - 540) * unitsPerPixel, -10);
			return new Ray(origin, new Vector3(0, 0, 1));
		}
	}

	// placeholder art: a name and nothing else
	public class Sprite
	{
		public string name;
	}

	public class SpriteRenderer
	{
		public Sprite sprite;
	}

	public class TextAsset
	{
		public string text;

		public TextAsset(string text)
		{
			this.text = text;
		}
	}

	public static class Resources
	{
		// reads Assets/Resources/<path>.txt beside the program; null where there is none, as in Unity
		public static object Load(string path, System.Type type)
		{
			// The type argument is ignored, and any file found gives a TextAsset. Unity gives only
			// an object of the asked type.
			string file = Path.Combine(System.AppContext.BaseDirectory, "Assets", "Resources", path + ".txt");
			if (!File.Exists(file))
			{
				return null;
			}
			return new TextAsset(File.ReadAllText(file));
		}
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		// max left out
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}
}

namespace UnityEngine.UI
{
	public class InputField
	{
		public string text = string.Empty;
	}

	public class Text
	{
		public string text = string.Empty;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// the scene asked for in this frame; the host loads it after the frame
		public static string requestedScene;

		public static void LoadScene(string sceneName)
		{
			requestedScene = sceneName;
		}
	}
}
