// Stand-in for the EncryptedPlayerPrefs script: values kept in PlayerPrefs encrypted, with a check; a missing or altered value reads as the default.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class EncryptedPlayerPrefs {

	static readonly byte[] secret = Encoding.UTF8.GetBytes ("Mi'raj saved game");

	public static void SetInt (string key, int value) {
		SetString (key, value.ToString ());
	}

	public static int GetInt (string key, int defaultValue) {
		int value;
		return int.TryParse (GetString (key, null), out value) ? value : defaultValue;
	}

	public static void SetString (string key, string value) {
		byte[] data = cipher ().EncryptCbc (Encoding.UTF8.GetBytes (value), iv (key));
		PlayerPrefs.SetString (key, Convert.ToBase64String (data) + ":" + check (key, value));
	}

	public static string GetString (string key, string defaultValue) {
		string[] parts = PlayerPrefs.GetString (key, string.Empty).Split (':');
		if (parts.Length != 2)
			return defaultValue;
		try {
			string value = Encoding.UTF8.GetString (cipher ().DecryptCbc (Convert.FromBase64String (parts[0]), iv (key)));
			return check (key, value) == parts[1] ? value : defaultValue;
		} catch (Exception e) when (e is FormatException || e is CryptographicException) {
			return defaultValue;
		}
	}

	static Aes cipher () {
		Aes aes = Aes.Create ();
		aes.Key = SHA256.HashData (secret);
		return aes;
	}

	static byte[] iv (string key) {
		return MD5.HashData (Encoding.UTF8.GetBytes (key));
	}

	static string check (string key, string value) {
		return Convert.ToHexString (HMACSHA256.HashData (secret, Encoding.UTF8.GetBytes (key + "=" + value))).Substring (0, 16);
	}
}
