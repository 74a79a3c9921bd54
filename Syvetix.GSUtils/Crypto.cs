using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Syvetix.GSUtils
{
	/// <summary>
	/// Encrypts text that must not be readable in the log files (launch arguments carry the SQL
	/// password): AES (CBC, PKCS7) with the key below, the result as Base64. The output matches
	/// Syvetix.Crypto.AESEncryption built from the same key and IV.
	/// </summary>
	public static class Crypto
	{
		internal static readonly byte[] Key =
		{
			0x3A, 0x91, 0x5C, 0x07, 0xE2, 0x4F, 0xB8, 0x16, 0x6D, 0xC3, 0x29, 0x84, 0xF0, 0x5B, 0x1E, 0xA7,
			0x72, 0x0D, 0x9E, 0x43, 0xB5, 0x68, 0x2C, 0xD1, 0x8F, 0x36, 0xEA, 0x57, 0x14, 0xC9, 0x7B, 0xA0
		};

		internal static readonly byte[] IV =
		{
			0x5E, 0x22, 0xC7, 0x91, 0x0B, 0xF4, 0x68, 0x3D, 0xA9, 0x17, 0x86, 0xDC, 0x40, 0x7A, 0xE5, 0x2F
		};

		public static string CryptIt(string text)
		{
			using (var aes = new RijndaelManaged())
			using (var stream = new MemoryStream())
			{
				using (var cs = new CryptoStream(stream, aes.CreateEncryptor(Key, IV), CryptoStreamMode.Write))
				{
					byte[] bytes = Encoding.UTF8.GetBytes(text ?? string.Empty);
					cs.Write(bytes, 0, bytes.Length);
				}
				return Convert.ToBase64String(stream.ToArray());
			}
		}

		/// <summary>
		/// The arguments joined with commas, encrypted as by CryptIt.
		/// </summary>
		public static string EncryptArgs(string[] args)
		{
			return CryptIt(string.Join(",", args ?? new string[0]));
		}
	}
}
