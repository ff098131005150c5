/*
 * Thin pass-through getters over PlayerPrefs, with booleans stored as ints.
 */
using UnityEngine;

// PlayerPrefs with defaults, and booleans kept as 0 or 1.
public static class PlayerPrefsX
{
	public static int GetInt(string key, int defaultValue)
	{
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public static float GetFloat(string key, float defaultValue)
	{
		return PlayerPrefs.GetFloat(key, defaultValue);
	}

	public static bool GetBool(string key)
	{
		return GetBool(key, false);
	}

	public static bool GetBool(string key, bool defaultValue)
	{
		// A missing key gives the default; any stored value other than 1, such as 2, reads as
		// false.
		return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
	}

	public static void SetBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}
}
