/*
 * Stores booleans in PlayerPrefs as the integers 1 or 0. GetBool returns false for a missing key,
 * and the two-argument overload returns its default value instead.
 */
using UnityEngine;

public class PlayerPrefsX {
	
	public static void SetBool(string name, bool booleanValue) {
		PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
	}
	
	public static bool GetBool(string name) {
		return PlayerPrefs.GetInt(name) == 1 ? true : false;
	}
	
	public static bool GetBool(string name, bool defaultValue) {
		if (PlayerPrefs.HasKey(name)) {
			return GetBool(name);
		}
		return defaultValue;
	}
}
