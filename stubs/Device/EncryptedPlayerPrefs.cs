// Replacement for the third-party EncryptedPlayerPrefs script: values are kept in PlayerPrefs,
// encrypted with AES under a key made from its keys, and read back.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class EncryptedPlayerPrefs
{
	public static string[] keys;

	static Aes Cipher()
	{
		Aes aes = Aes.Create();
		aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(string.Join("|", keys)));
		aes.IV = new byte[16];
		return aes;
	}

	static string StoredKey(string key) { return "enc_" + Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(key))); }

	public static void SetString(string key, string value)
	{
		using (Aes aes = Cipher())
			PlayerPrefs.SetString(StoredKey(key), Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(value), aes.IV)));
	}

	public static string GetString(string key, string defaultValue)
	{
		if (!PlayerPrefs.HasKey(StoredKey(key))) return defaultValue;
		try
		{
			using (Aes aes = Cipher())
				return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(PlayerPrefs.GetString(StoredKey(key))), aes.IV));
		}
		catch (CryptographicException) { return defaultValue; }
	}

	public static void SetInt(string key, int value) { SetString(key, value.ToString(CultureInfo.InvariantCulture)); }
	public static int GetInt(string key, int defaultValue) { return int.TryParse(GetString(key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : defaultValue; }
	public static void SetFloat(string key, float value) { SetString(key, value.ToString("R", CultureInfo.InvariantCulture)); }
	public static float GetFloat(string key, float defaultValue) { return float.TryParse(GetString(key, null), NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : defaultValue; }
}
