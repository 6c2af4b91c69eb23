// Stand-in for the Unity engine: PlayerPrefs kept in a text file (one key a line: type, key, value,
// tab-separated, with backslash escapes), written on every Set and read at first use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values => values ??= Read();

		internal static string FilePath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH");
				// PLAYERPREFS_PATH can move the file, which otherwise lies in the working
				// directory; Unity keeps prefs in a per-platform store with no such setting.
				return string.IsNullOrEmpty(path) ? Path.Combine(Directory.GetCurrentDirectory(), "PlayerPrefs.txt") : path;
			}
		}

		public static int GetInt(string key) => Values.TryGetValue(key, out object v) && v is int i ? i : 0;

		public static string GetString(string key) => Values.TryGetValue(key, out object v) && v is string s ? s : "";

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Write();
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value ?? "";
			Write();
		}

		internal static void Forget() => values = null;

		internal static void Clear()
		{
			values = new Dictionary<string, object>();
			if (File.Exists(FilePath)) File.Delete(FilePath);
		}

		static Dictionary<string, object> Read()
		{
			var read = new Dictionary<string, object>();
			if (!File.Exists(FilePath)) return read;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				string key = Unescape(parts[1]), value = Unescape(parts[2]);
				if (parts[0] == "string") read[key] = value;
				else if (parts[0] == "int" && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) read[key] = i;
			}
			return read;
		}

		static void Write()
		{
			var lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in values)
			{
				string type = pair.Value is int ? "int" : "string";
				lines.Add(type + "\t" + Escape(pair.Key) + "\t" + Escape(Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
			}
			try
			{
				string dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
				Directory.CreateDirectory(dir);
				File.WriteAllLines(FilePath, lines);
			}
			catch (Exception e)
			{
				World.Error("PlayerPrefs", e);
			}
		}

		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}
	}
}
