// Stand-ins for Unity's static services: Time (scaled frame time kept by the Engine), Random (seeded
// System.Random), Input (set by the host's Simulate* calls for one frame), Resources (a registry the host
// fills), Debug (writes to standard error), Application (level name and LoadLevel through the Engine,
// OpenURL printed and remembered, CaptureScreenshot writing a blank PNG, dataPath, systemLanguage).
// PlayerPrefs is in PlayerPrefs.cs. No real devices, files of Unity's own, or network.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Scaled seconds since the engine was reset (advances in Engine.Frame).</summary>
		public static float time { get { return (float)Engine.now; } }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Random
	{
		static System.Random rng = new System.Random(0);

		public static void InitState(int seed) { rng = new System.Random(seed); }

		/// <summary>min inclusive, max exclusive (min when max &lt;= min).</summary>
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }

		/// <summary>min and max both inclusive.</summary>
		public static float Range(float min, float max) { return min + (max - min) * value; }

		public static float value { get { return (float)(rng.Next() / (double)(int.MaxValue - 1)); } }
	}

	public enum TouchPhase { Moved = 1 }

	public struct Touch
	{
		public int fingerId { get; internal set; }
		public Vector2 position { get; internal set; }
		public Vector2 deltaPosition { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
	}

	public static class Input
	{
		static bool mouseDown;
		static readonly List<Touch> touches = new List<Touch>();
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		/// <summary>Where the mouse last went down (kept after the frame, as the pointer stays).</summary>
		public static Vector3 mousePosition { get; private set; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

		/// <summary>The left button goes down at the screen point for the next frame.</summary>
		public static void SimulateMouseDown(Vector3 screenPos)
		{
			mouseDown = true;
			mousePosition = screenPos;
		}

		/// <summary>One finger (at the mouse position) moves by delta pixels during the next frame.</summary>
		public static void SimulateTouchMove(Vector2 delta)
		{
			touches.Clear();
			touches.Add(new Touch { fingerId = 0, position = mousePosition, deltaPosition = delta, phase = TouchPhase.Moved });
		}

		/// <summary>The key goes down for the next frame.</summary>
		public static void SimulateKeyDown(KeyCode key) { keys.Add(key); }

		internal static void Clear()
		{
			mouseDown = false;
			touches.Clear();
			keys.Clear();
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>Makes asset loadable under path (host side; Engine.Reset clears the registry).</summary>
		public static void Register(string path, Object asset) { assets[path] = asset; }

		/// <summary>What was registered under path, else null (a destroyed asset is null too).</summary>
		public static Object Load(string path)
		{
			Object o;
			return assets.TryGetValue(path, out o) && o != null ? o : null;
		}

		internal static void Clear() { assets.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogWarning(object message, Object context) { Console.Error.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}

	public enum SystemLanguage { English = 10, Japanese = 22 }

	public static class Application
	{
		/// <summary>The scene being built or running (set by Engine.BeginLoad).</summary>
		public static string loadedLevelName = "";
		/// <summary>Where ScreenShot writes; defaults to the current directory.</summary>
		public static string dataPath = Directory.GetCurrentDirectory();
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		/// <summary>The address OpenURL was last asked to open (stand-in only), null before.</summary>
		public static string LastOpenedURL;

		/// <summary>At the end of this frame every object is destroyed and Engine.LevelLoader builds the level.</summary>
		public static void LoadLevel(string name) { Engine.LoadLevel(name); }

		public static void OpenURL(string url)
		{
			LastOpenedURL = url;
			Console.WriteLine("OpenURL: " + url);
		}

		/// <summary>Writes a blank (black) Screen.width x Screen.height PNG; a relative path is relative to the current directory.</summary>
		public static void CaptureScreenshot(string filename)
		{
			File.WriteAllBytes(filename, BlankPng(Math.Max(1, Screen.width), Math.Max(1, Screen.height)));
		}

		static byte[] BlankPng(int w, int h)
		{
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			MemoryStream ihdr = new MemoryStream();
			BigEndian(ihdr, (uint)w);
			BigEndian(ihdr, (uint)h);
			ihdr.Write(new byte[] { 8, 2, 0, 0, 0 }, 0, 5);
			Chunk(png, "IHDR", ihdr.ToArray());
			MemoryStream raw = new MemoryStream();
			using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Optimal, true))
			{
				byte[] row = new byte[1 + w * 3];
				for (int y = 0; y < h; y++) z.Write(row, 0, row.Length);
			}
			Chunk(png, "IDAT", raw.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void BigEndian(Stream s, uint v)
		{
			s.WriteByte((byte)(v >> 24)); s.WriteByte((byte)(v >> 16)); s.WriteByte((byte)(v >> 8)); s.WriteByte((byte)v);
		}

		static void Chunk(Stream s, string type, byte[] data)
		{
			BigEndian(s, (uint)data.Length);
			byte[] td = new byte[4 + data.Length];
			for (int i = 0; i < 4; i++) td[i] = (byte)type[i];
			Array.Copy(data, 0, td, 4, data.Length);
			s.Write(td, 0, td.Length);
			uint crc = 0xFFFFFFFF;
			foreach (byte b in td)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			BigEndian(s, ~crc);
		}
	}
}
