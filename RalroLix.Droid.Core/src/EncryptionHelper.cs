// Encrypts the sign-in password: AES-256-CBC, PKCS7, key = SHA-256 of UTF-8 PasswordKey, random 16-byte IV; result = Base64(IV followed by ciphertext of the UTF-8 text).
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace RalroLix.Droid.Core
{
	public static class EncryptionHelper
	{
		public static string PasswordKey = "YOUR_PASSWORD_ENCRYPTION_KEY";

		public static string Encrypt(string plainText)
		{
			using (var aes = Aes.Create())
			{
				aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(PasswordKey));
				aes.GenerateIV();
				var cipherText = aes.EncryptCbc(Encoding.UTF8.GetBytes(plainText), aes.IV);
				return Convert.ToBase64String(aes.IV.Concat(cipherText).ToArray());
			}
		}
	}
}
