// Stand-in for the Google Tag Manager plugin (GTM_Singleton<TagManagerObject>). It serves the values
// of a local container file (lines "key=value") whose path the host sets in ContainerFile; with no
// file set, or for a key the file lacks, it serves 0.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

public class GTM_Singleton<T> where T : class, new()
{
	static T instance;

	public static T Instance
	{
		get { return instance ?? (instance = new T()); }
	}
}

public class TagManagerObject
{
	public static string ContainerFile;

	string Value(string key)
	{
		if (ContainerFile == null) return "0";
		foreach (string line in File.ReadAllLines(ContainerFile))
		{
			int eq = line.IndexOf('=');
			if (eq > 0 && line.Substring(0, eq).Trim() == key) return line.Substring(eq + 1).Trim();
		}
		return "0";
	}

	public long GetLong(string key)
	{
		return long.Parse(Value(key), CultureInfo.InvariantCulture);
	}

	public double GetDouble(string key)
	{
		return double.Parse(Value(key), CultureInfo.InvariantCulture);
	}
}
