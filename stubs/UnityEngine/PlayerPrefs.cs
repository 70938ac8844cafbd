// Stand-in for UnityEngine.PlayerPrefs: int, float and string values by key, in memory. The host loads and
// saves them with Load/Save (not Unity API) in a plain text file, one key a line, sorted by key:
//   key<TAB>type<TAB>value      type: i (int), f (float, invariant culture), s (string)
// with backslash, tab, carriage return and newline written as \\ \t \r \n in keys and values.
// A missing file loads as empty.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }

		public static int GetInt(string key, int defaultValue = 0)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value ?? ""; }

		/// <summary>Adds the keys of the file to the ones in memory; a missing file adds nothing.</summary>
		public static void Load(string file)
		{
			if (!File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
			{
				if (line.Length == 0) continue;
				string[] p = line.Split('\t');
				if (p.Length != 3) throw new FormatException("bad PlayerPrefs line: " + line);
				string key = Unescape(p[0]), text = Unescape(p[2]);
				switch (p[1])
				{
				case "i": values[key] = int.Parse(text, Inv); break;
				case "f": values[key] = float.Parse(text, Inv); break;
				case "s": values[key] = text; break;
				default: throw new FormatException("bad PlayerPrefs type: " + line);
				}
			}
		}

		/// <summary>Writes every key to the file (see the format above).</summary>
		public static void Save(string file)
		{
			StringBuilder sb = new StringBuilder();
			foreach (string key in values.Keys.OrderBy(k => k, StringComparer.Ordinal))
			{
				object v = values[key];
				string type = v is int ? "i" : v is float ? "f" : "s";
				string text = v is int ? ((int)v).ToString(Inv) : v is float ? ((float)v).ToString("R", Inv) : (string)v;
				sb.Append(Escape(key)).Append('\t').Append(type).Append('\t').Append(Escape(text)).Append('\n');
			}
			File.WriteAllText(file, sb.ToString(), new UTF8Encoding(false));
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
		}

		static string Unescape(string s)
		{
			if (s.IndexOf('\\') < 0) return s;
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c != '\\' || i + 1 == s.Length) { sb.Append(c); continue; }
				char n = s[++i];
				sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
			}
			return sb.ToString();
		}
	}
}
