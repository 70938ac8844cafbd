// The start: does Unity's part. Builds a scene in code, runs its frames and reads commands from standard input.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Host
{
	public static class HostApp
	{
		const string Usage = "usage: host SCENE [--prefs FILE] [--seed N] [--mission N] [--area N]   (SCENE: Battle or Home)";
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		public static int Main(string[] args)
		{
			string scene = null, prefs = null;
			int seed = 0;
			int? mission = null, area = null;
			try
			{
				for (int i = 0; i < args.Length; i++)
				{
					switch (args[i])
					{
					case "--prefs": prefs = args[++i]; break;
					case "--seed": seed = int.Parse(args[++i], Inv); break;
					case "--mission": mission = int.Parse(args[++i], Inv); break;
					case "--area": area = int.Parse(args[++i], Inv); break;
					default:
						if (scene != null || args[i].StartsWith("--")) throw new ArgumentException("unexpected argument " + args[i]);
						scene = args[i];
						break;
					}
				}
				if (scene == null) throw new ArgumentException("no scene given");
				Start(scene, prefs, seed, mission, area);
			}
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException || e is IndexOutOfRangeException)
			{
				Console.Error.WriteLine(e.Message);
				Console.Error.WriteLine(Usage);
				return 2;
			}
			string line;
			while ((line = Console.In.ReadLine()) != null) Execute(line);
			Execute("show");
			if (prefs != null) PlayerPrefs.Save(prefs);
			return 0;
		}

		/// <summary>A fresh process: engine, the game's statics, seed, save file, then the scene.</summary>
		public static void Start(string scene, string prefsFile = null, int seed = 0, int? mission = null, int? area = null)
		{
			Engine.Reset();
			ResetStatics();
			UnityEngine.Random.InitState(seed);
			if (prefsFile != null)
			{
				PlayerPrefs.DeleteAll();
				if (File.Exists(prefsFile)) PlayerPrefs.Load(prefsFile);
			}
			if (mission != null) GlobalParam.MissionID = mission.Value;
			if (area != null) GlobalParam.areaID = area.Value;
			Engine.LevelLoader = Scenes.Build;
			Scenes.Build(scene);
		}

		public static void ResetAll()
		{
			Engine.Reset();
			ResetStatics();
			PlayerPrefs.DeleteAll();
		}

		// Every static field of the game's types back to default, then its static initializer again.
		static void ResetStatics()
		{
			foreach (Type t in typeof(GlobalParam).Assembly.GetTypes())
			{
				if (t.ContainsGenericParameters) continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
				if (t.TypeInitializer != null) Rerun(t.TypeInitializer);
			}
		}

		// ConstructorInfo.Invoke no longer re-runs a type initializer that has run; a direct call does.
		static void Rerun(ConstructorInfo cctor)
		{
			DynamicMethod dm = new DynamicMethod("rerun", null, Type.EmptyTypes, cctor.Module, true);
			ILGenerator il = dm.GetILGenerator();
			il.Emit(OpCodes.Call, cctor);
			il.Emit(OpCodes.Ret);
			dm.Invoke(null, null);
		}

		/// <summary>One command line; returns what it printed to standard output.</summary>
		public static string Execute(string line)
		{
			string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) return "";
			try
			{
				switch (w[0])
				{
				case "wait":
					if (w.Length != 2) break;
					int n = (int)Math.Round(float.Parse(w[1], Inv) / Engine.FrameStep);
					for (int i = 0; i < n; i++) Engine.Frame();
					return "";
				case "tap":
					if (w.Length < 3) break;
					// tap OBJECT METHOD [INT]; the object's name may hold spaces, and NAME[N] is its N-th active object.
					int value = 0;
					bool hasValue = w.Length > 3 && int.TryParse(w[w.Length - 1], NumberStyles.Integer, Inv, out value);
					int m = w.Length - (hasValue ? 2 : 1);
					string name = string.Join(" ", w, 1, m - 1);
					GameObject go = Find(name);
					if (go == null)
					{
						Console.Error.WriteLine("no object " + name);
						return "";
					}
					// A press is handled in a frame, after the Start of scripts that have not started yet.
					Engine.RunStarts();
					if (hasValue) go.SendMessage(w[m], value);
					else go.SendMessage(w[m]);
					Engine.Frame();
					return "";
				case "click":
					if (w.Length != 3) break;
					Input.SimulateMouseDown(new Vector3(float.Parse(w[1], Inv), float.Parse(w[2], Inv), 0f));
					Engine.Frame();
					return "";
				case "drag":
					if (w.Length != 3) break;
					Input.SimulateTouchMove(new Vector2(float.Parse(w[1], Inv), float.Parse(w[2], Inv)));
					Engine.Frame();
					return "";
				case "key":
					KeyCode k;
					if (w.Length != 2 || !Enum.TryParse(w[1], true, out k) || !Enum.IsDefined(typeof(KeyCode), k)) break;
					Input.SimulateKeyDown(k);
					Engine.Frame();
					return "";
				case "show":
					if (w.Length != 1) break;
					string s = Show();
					Console.Write(s);
					return s;
				}
			}
			catch (FormatException) { }
			catch (OverflowException) { }
			Console.Error.WriteLine("bad command: " + line.Trim());
			return "";
		}

		/// <summary>GameObject.Find, or for "NAME[N]" the N-th active object of that name (0 first) in the order Show prints.</summary>
		static GameObject Find(string name)
		{
			Match m = Regex.Match(name, @"^(.*)\[(\d+)\]$");
			if (!m.Success) return GameObject.Find(name);
			int n = int.Parse(m.Groups[2].Value, Inv);
			foreach (GameObject go in Engine.Objects)
				if (go.activeInHierarchy && go.name == m.Groups[1].Value && n-- == 0) return go;
			return null;
		}

		/// <summary>Every active label as "Root/Child/Label: text", then the scene name and Time.time.</summary>
		public static string Show()
		{
			StringBuilder sb = new StringBuilder();
			foreach (GameObject go in Engine.Objects)
			{
				if (!go.activeInHierarchy) continue;
				UILabel label = go.GetComponent<UILabel>();
				if (label == null || !label.enabled) continue;
				string path = go.name;
				for (Transform p = go.transform.parent; p != null; p = p.parent) path = p.name + "/" + path;
				sb.Append(path).Append(": ").Append((label.text ?? "").Replace("\r", "").Replace("\n", "\\n")).Append('\n');
			}
			sb.Append("scene: ").Append(Application.loadedLevelName).Append("  time: ").Append(Time.time.ToString("0.00", Inv)).Append('\n');
			return sb.ToString();
		}
	}

	public static class Scenes
	{
		/// <summary>Builds a scene as loading its scene file would: every object and field first, then Awake/OnEnable.</summary>
		public static void Build(string name)
		{
			if (name != "Battle" && name != "Home") throw new ArgumentException("no scene " + name);
			Engine.BeginLoad(name);
			CommonScene.Build();
			if (name == "Battle") BattleScene.Build();
			else HomeScene.Build();
			Engine.EndLoad();
		}
	}
}
