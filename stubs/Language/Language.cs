// Stand-in for the outside localisation package's Language class: Get(key) reads the game's strings
// file (Strings.txt, key=value lines, copied beside the program) and gives a key it lacks back as itself.
using System;
using System.Collections.Generic;
using System.IO;

public static class Language {
	static Dictionary<string, string> strings;

	public static string Get(string key) {
		if (strings == null) {
			strings = new Dictionary<string, string>();
			foreach (var line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Strings.txt"))) {
				int split = line.IndexOf('=');
				if (split > 0) strings[line.Substring(0, split)] = line.Substring(split + 1);
			}
		}
		string text;
		return strings.TryGetValue(key, out text) ? text : key;
	}
}
