using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// The game's texts, read once from Localization.txt: a header line naming the languages, then one
/// line per key with a text per language, separated by tabs.
/// </summary>
public class Local {
	static Local instance;
	string[] languages;
	Dictionary<string, string[]> texts = new Dictionary<string, string[]>();

	public static Local getInstance() {
		if (instance == null) {
			instance = new Local(Path.Combine(AppContext.BaseDirectory, "Localization.txt"));
		}
		return instance;
	}

	Local(string file) {
		string[] lines = File.ReadAllLines(file);
		languages = lines[0].Split('\t');
		for (int i = 1; i < lines.Length; i++) {
			string[] cells = lines[i].Split('\t');
			if (cells[0] != "") {
				texts[cells[0]] = cells;
			}
		}
	}

	/// <summary>
	/// The key's text in the system language, else in the file's first language, else the key.
	/// </summary>
	public string getText(string key) {
		string[] cells;
		if (!texts.TryGetValue(key, out cells)) {
			return key;
		}
		int column = Array.IndexOf(languages, Application.systemLanguage.ToString());
		if (column > 0 && column < cells.Length && cells[column] != "") {
			return cells[column];
		}
		return cells.Length > 1 && cells[1] != "" ? cells[1] : key;
	}

	/// <summary>
	/// Writes Keys.cs: one string constant per key, so code can name a key as Keys.name.
	/// </summary>
	public void generateKeys() {
		StringBuilder code = new StringBuilder("public static class Keys {\n");
		foreach (string key in texts.Keys) {
			code.Append("\tpublic const string " + key + " = \"" + key + "\";\n");
		}
		code.Append("}\n");
		File.WriteAllText("Keys.cs", code.ToString());
	}
}
