/*
 * Encrypts and decrypts with a key and vector fixed at construction. The string overloads use
 * UTF-8 for text and Base64 for ciphertext. Both directions share Transform, which writes the
 * input through a CryptoStream and returns the collected output.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Syvetix.Crypto
{
	public class AESEncryption
	{
		public AESEncryption(byte[] key, byte[] vector)
		{
			var rm = new RijndaelManaged();

			// With Rijndael's default 128-bit block, the vector must be 16 bytes or the creation
			// call throws.
			Encryptor = rm.CreateEncryptor(key, vector);
			Decryptor = rm.CreateDecryptor(key, vector);
			Encoder = new UTF8Encoding();
		}

		public UTF8Encoding Encoder
		{
			get;
			set;
		}

		private ICryptoTransform Encryptor
		{
			get;
		}

		private ICryptoTransform Decryptor
		{
			get;
		}

		public string Decrypt(string encrypted)
		{
			return Encoder.GetString(Decrypt(System.Convert.FromBase64String(encrypted)));
		}
		public byte[] Decrypt(byte[] buffer)
		{
			return Transform(buffer, Decryptor);
		}

		public string Encrypt(string unencrypted)
		{
			return System.Convert.ToBase64String(Encrypt(Encoder.GetBytes(unencrypted)));
		}
		public byte[] Encrypt(byte[] buffer)
		{
			return Transform(buffer, Encryptor);
		}

		protected byte[] Transform(byte[] buffer, ICryptoTransform transform)
		{
			var stream = new MemoryStream();
			// Disposing the CryptoStream writes the final padded block, so ToArray must run after
			// the using block ends.
			using (var cs = new CryptoStream(stream, transform, CryptoStreamMode.Write))
			{
				cs.Write(buffer, 0, buffer.Length);
			}

			return stream.ToArray();
		}
	}
}
