// The server side of the app's EncryptionHelper (the sign-in password) and RequestSignatureValidator (the X-RequestSignature header), with the same constants.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Backend
{
	static class Security
	{
		const string PasswordKey = "YOUR_PASSWORD_ENCRYPTION_KEY";
		const string SigningSecret = "YOUR_HTTP_REQUEST_SIGNING_SECRET";

		/// <summary>Base64 of a 16-byte IV followed by AES-256-CBC (PKCS7) of the UTF-8 text, keyed by SHA-256 of the key; null when it does not decrypt.</summary>
		public static string Decrypt(string cipherText)
		{
			try
			{
				var bytes = Convert.FromBase64String(cipherText ?? "");
				using var aes = Aes.Create();
				aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(PasswordKey));
				return Encoding.UTF8.GetString(aes.DecryptCbc(bytes.AsSpan(16), bytes.AsSpan(0, 16)));
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>Base64 of HMAC-SHA256 over the absolute URL followed by "\nkey=value" per parameter in ordinal key order.</summary>
		public static string Signature(string absoluteUrl, Dictionary<string, string> parameters)
		{
			var message = new StringBuilder(absoluteUrl);
			foreach (var pair in parameters.OrderBy(p => p.Key, StringComparer.Ordinal))
				message.Append('\n').Append(pair.Key).Append('=').Append(pair.Value);
			return Convert.ToBase64String(HMACSHA256.HashData(Encoding.UTF8.GetBytes(SigningSecret), Encoding.UTF8.GetBytes(message.ToString())));
		}
	}
}
