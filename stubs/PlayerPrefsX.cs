// Stand-in for PlayerPrefsX, an outside helper, written from its callers: int arrays and bools
// kept through PlayerPrefs. A missing key gives an empty array or false.
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetIntArray(string key, int[] intArray) => PlayerPrefs.SetString(key, string.Join(",", intArray));

	public static int[] GetIntArray(string key)
	{
		string saved = PlayerPrefs.GetString(key);
		return saved.Length == 0 ? new int[0] : saved.Split(',').Select(int.Parse).ToArray();
	}

	public static void SetBool(string name, bool value) => PlayerPrefs.SetInt(name, value ? 1 : 0);

	public static bool GetBool(string name) => PlayerPrefs.GetInt(name) == 1;
}
