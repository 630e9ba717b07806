// Stand-in for Unity's PlayerPrefs: one JSON file that outlives the program; PLAYERPREFS_FILE sets its path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine {

	public static class PlayerPrefs {
		static Dictionary<string, string> data;
		static string loaded;

		static string Path {
			get {
				return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
					?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "miraj", "playerprefs.json");
			}
		}

		/* key -> value */
		static Dictionary<string, string> Data {
			get {
				if (loaded != Path) {
					loaded = Path;
					data = File.Exists(loaded) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(loaded)) : new Dictionary<string, string>();
				}
				return data;
			}
		}

		public static string GetString(string key, string defaultValue = "") {
			return Data.TryGetValue(key, out string v) ? v : defaultValue;
		}

		public static void SetString(string key, string value) {
			Data[key] = value;
			// Every set writes the file at once, whereas Unity keeps changes in memory until Save
			// or quit.
			Save();
		}

		public static void Save() {
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)));
			File.WriteAllText(Path, JsonSerializer.Serialize(Data));
		}
	}
}
