// Signs API requests: Base64(HMAC-SHA256(UTF-8 secret, UTF-8 of the absolute URL followed by "\n{key}={value}" per parameter in ordinal key order)).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace RalroLix.Droid.Core
{
	public class RequestSignatureValidator
	{
		readonly string secret;

		public RequestSignatureValidator(string secret)
		{
			this.secret = secret;
		}

		public string GetValidationSignature(string absoluteUrl, Dictionary<string, string> parameters)
		{
			var message = new StringBuilder(absoluteUrl);
			foreach (var pair in (parameters ?? new Dictionary<string, string>()).OrderBy(p => p.Key, StringComparer.Ordinal))
				message.Append('\n').Append(pair.Key).Append('=').Append(pair.Value);
			using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret)))
			{
				return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(message.ToString())));
			}
		}
	}
}
