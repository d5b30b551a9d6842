// Stand-in for the PreviewLabs PlayerPrefs plug-in: values kept in one file under
// Application.persistentDataPath, a line "key<TAB>value" each; every Set writes the file before it
// returns, so the next process reads it back.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		static string FilePath {
			get { return Path.Combine (Application.persistentDataPath, "PlayerPrefs.txt"); }
		}

		static Dictionary<string, string> Read()
		{
			Dictionary<string, string> values = new Dictionary<string, string> ();
			if (File.Exists (FilePath)) {
				foreach (string line in File.ReadAllLines (FilePath)) {
					string[] pair = line.Split ('\t');
					values [pair [0]] = pair [1];
				}
			}
			return values;
		}

		static void Write(string key, string value)
		{
			Dictionary<string, string> values = Read ();
			values [key] = value;
			Directory.CreateDirectory (Application.persistentDataPath);
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, string> pair in values) {
				lines.Add (pair.Key + "\t" + pair.Value);
			}
			File.WriteAllLines (FilePath, lines);
		}

		public static bool GetBool(string key, bool defaultValue = false)
		{
			string value;
			return Read ().TryGetValue (key, out value) ? bool.Parse (value) : defaultValue;
		}

		public static void SetBool(string key, bool value)
		{
			Write (key, value.ToString ());
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string value;
			return Read ().TryGetValue (key, out value) ? int.Parse (value) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Write (key, value.ToString ());
		}

		/// <summary>
		/// Each Set has already written the file.
		/// </summary>
		public static void Flush()
		{
		}
	}
}
