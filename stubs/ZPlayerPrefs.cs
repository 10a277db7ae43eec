// Replacement for the ZPlayerPrefs script (encrypted PlayerPrefs), which no registry serves: values are kept
// AES-encrypted in PlayerPrefs, with a key derived from the password and salt.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class ZPlayerPrefs
{
    static byte[] key;

    public static void Initialize(string password, string salt)
    {
        key = Rfc2898DeriveBytes.Pbkdf2(password, Encoding.UTF8.GetBytes(salt), 10000, HashAlgorithmName.SHA256, 32);
    }

    public static int GetInt(string name, int defaultValue)
    {
        if (!PlayerPrefs.HasKey(name))
        {
            return defaultValue;
        }
        byte[] data = Convert.FromBase64String(PlayerPrefs.GetString(name));
        using (Aes aes = Aes.Create())
        {
            aes.Key = key;
            byte[] plain = aes.DecryptCbc(data.AsSpan(16), data.AsSpan(0, 16));
            return int.Parse(Encoding.UTF8.GetString(plain));
        }
    }

    public static void SetInt(string name, int value)
    {
        using (Aes aes = Aes.Create())
        {
            aes.Key = key;
            byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(value.ToString()), aes.IV);
            byte[] data = new byte[16 + cipher.Length];
            aes.IV.CopyTo(data, 0);
            cipher.CopyTo(data, 16);
            PlayerPrefs.SetString(name, Convert.ToBase64String(data));
        }
    }

    public static void Save()
    {
        PlayerPrefs.Save();
    }
}
