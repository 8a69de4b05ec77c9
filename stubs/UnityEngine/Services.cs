// Stand-in for Unity's services: PlayerPrefs in memory, Debug to standard output, Application
// (OpenURL records and prints the URL and opens nothing), Resources, WWW (a real GET through
// HttpClient, or a file read for file://), WaitForSeconds, Texture2D decoded with StbImageSharp,
// and Sprite. Application.sceneBuilder, Resources.Register and Application.openedURLs are the
// host's hooks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using StbImageSharp;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in this dictionary and are lost when the process ends, unlike Unity,
		/// which saves PlayerPrefs to disk.
		/// </summary>
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		/// <summary>
		/// A writable field set to the program's base directory, unlike Unity's read-only dataPath,
		/// which points at the project's data folder.
		/// </summary>
		public static string dataPath = AppContext.BaseDirectory.TrimEnd('/');
		public static string loadedLevelName;
		public static Action<string> sceneBuilder;
		public static readonly List<string> openedURLs = new List<string>();

		// The scene is loaded at the end of the frame.
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		public static void OpenURL(string url)
		{
			openedURLs.Add(url);
			Console.WriteLine("OpenURL " + url);
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		// dataPath/Resources/<path>.* as a TextAsset, else a registered prefab, else null.
		public static Object Load(string path)
		{
			string file = Path.Combine(Application.dataPath, "Resources", path);
			string found = Directory.Exists(Path.GetDirectoryName(file)) ? Directory.GetFiles(Path.GetDirectoryName(file), Path.GetFileName(file) + ".*").FirstOrDefault() : null;
			if (found != null)
			{
				return new TextAsset { name = path, text = File.ReadAllText(found) };
			}
			return prefabs.TryGetValue(path, out GameObject prefab) ? prefab : null;
		}

		// The prefab becomes an asset: out of the scene until it is instantiated.
		public static void Register(string path, GameObject prefab)
		{
			foreach (Transform t in prefab.GetComponentsInChildren<Transform>())
			{
				t.gameObject.asset = true;
			}
			prefabs[path] = prefab;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// Done when created: the request runs to its end in the constructor.
	public class WWW
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly byte[] bytes;
		public readonly string error;

		public WWW(string url)
		{
			try
			{
				Uri uri = new Uri(url);
				bytes = uri.IsFile ? File.ReadAllBytes(uri.LocalPath) : http.GetByteArrayAsync(uri).GetAwaiter().GetResult();
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		public string text
		{
			get { return bytes == null ? "" : Encoding.UTF8.GetString(bytes); }
		}

		public Texture2D texture
		{
			get
			{
				Texture2D t = new Texture2D(8, 8);
				LoadImageIntoTexture(t);
				return t;
			}
		}

		public void LoadImageIntoTexture(Texture2D tex)
		{
			try
			{
				ImageResult image = ImageResult.FromMemory(bytes, ColorComponents.RedGreenBlueAlpha);
				tex.width = image.Width;
				tex.height = image.Height;
				tex.pixels = image.Data;
			}
			catch (Exception)
			{
			}
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public enum TextureFormat
	{
		DXT1
	}

	public class Texture2D : Texture
	{
		internal byte[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// format and mipChain are ignored here, while Unity uses them for the pixel format and
		/// mipmaps.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height)
		{
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect;

		/// <summary>
		/// pivot and pixelsPerUnit are dropped here, while Unity keeps them on the sprite.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100)
		{
			return new Sprite { texture = texture, rect = rect };
		}
	}
}
