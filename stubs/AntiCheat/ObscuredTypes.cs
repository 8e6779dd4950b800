// Small working replacement for the anti-cheat library's obscured values: an int kept XOR-ed
// with a random key in memory, and saved ints kept through PlayerPrefs under an obscured key in
// obscured form.
using System;
using System.Text;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredInt
	{
		static readonly System.Random keys = new System.Random();
		int cryptoKey;
		int hiddenValue;

		ObscuredInt(int value)
		{
			cryptoKey = keys.Next(1, int.MaxValue);
			hiddenValue = value ^ cryptoKey;
		}

		public static implicit operator ObscuredInt(int value) { return new ObscuredInt(value); }
		public static implicit operator int(ObscuredInt value) { return value.hiddenValue ^ value.cryptoKey; }
		public override string ToString() { return ((int)this).ToString(); }
		public override bool Equals(object obj) { return obj is ObscuredInt o && (int)o == (int)this; }
		public override int GetHashCode() { return ((int)this).GetHashCode(); }
	}

	public static class ObscuredPrefs
	{
		const string cryptoKey = "e806f6";

		static byte[] Xor(byte[] bytes)
		{
			for (int i = 0; i < bytes.Length; i++) bytes[i] ^= (byte)cryptoKey[i % cryptoKey.Length];
			return bytes;
		}

		static string Encrypt(string text) { return Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(text))); }
		static string Decrypt(string text) { return Encoding.UTF8.GetString(Xor(Convert.FromBase64String(text))); }

		public static void SetInt(string key, int value) { PlayerPrefs.SetString(Encrypt(key), Encrypt(value.ToString())); }

		/// <summary>A missing key gives 0.</summary>
		public static int GetInt(string key)
		{
			string stored = PlayerPrefs.GetString(Encrypt(key));
			return stored == "" ? 0 : int.Parse(Decrypt(stored));
		}
	}
}
