// Stand-in for the localization library (Language, LanguageCode). It reads the game's strings
// tables, one per language, from Languages/<CODE>.txt next to the program (lines "KEY=Text").
using System;
using System.Collections.Generic;
using System.IO;

// Where the game's scripts spell one language two ways, both names share one value; the
// upper-case name comes first, so ToString gives it.
public enum LanguageCode
{
	EN,
	ZH_CN,
	KO, ko = KO,
	JA, ja = JA,
	RU, ru = RU,
	TH, th = TH,
	ZH, zhPostDual = ZH,
	AR, ar = AR,
}

public static class Language
{
	static Dictionary<string, Dictionary<string, string>> tables;
	static string current = "EN";

	static Dictionary<string, Dictionary<string, string>> Tables
	{
		get
		{
			if (tables != null) return tables;
			tables = new Dictionary<string, Dictionary<string, string>>();
			foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Languages"), "*.txt"))
			{
				var table = new Dictionary<string, string>();
				foreach (string line in File.ReadAllLines(file))
				{
					int eq = line.IndexOf('=');
					if (eq > 0) table[line.Substring(0, eq)] = line.Substring(eq + 1);
				}
				tables[Path.GetFileNameWithoutExtension(file)] = table;
			}
			return tables;
		}
	}

	// The text of the key in the current language; the key itself when the table lacks it.
	public static string Get(string key)
	{
		string text;
		return Tables[current].TryGetValue(key, out text) ? text : key;
	}

	public static string[] GetLanguages()
	{
		var codes = new List<string>(Tables.Keys);
		codes.Sort(StringComparer.Ordinal);
		return codes.ToArray();
	}

	public static LanguageCode CurrentLanguage()
	{
		return (LanguageCode)Enum.Parse(typeof(LanguageCode), current);
	}

	public static void SwitchLanguage(string code)
	{
		if (Tables.ContainsKey(code)) current = code;
	}

	// For hosts and tests: back to the start language.
	public static void Reset()
	{
		current = "EN";
	}
}
