// Stand-in for the UnityScript runtime library (UnityScript.Lang): the built-in parseInt.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		// Parses the leading integer of the text (sign and digits after leading blanks); 0 when none.
		public static int parseInt(string value)
		{
			string s = value.TrimStart();
			int end = s.Length > 0 && (s[0] == '-' || s[0] == '+') ? 1 : 0;
			while (end < s.Length && char.IsAsciiDigit(s[end])) end++;
			int result;
			return int.TryParse(s.Substring(0, end), out result) ? result : 0;
		}
	}
}
