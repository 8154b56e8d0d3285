using System;
using Java.Security;

namespace ZenvoRio
{
	public class MD5FileNameGenerator
	{
		public MD5FileNameGenerator()
	    {
	    }

		/**
	     * Generates MD5 hash of the incoming String
	     * converts the hash into hex format.
	     * Hash will be 32 chars
	     *
	     * @param key String to be md5 hashed.
	     *
	     */
		public virtual string Generate(string key)
		{
			string cacheKey;
			try
			{
				MessageDigest mDigest = MessageDigest.GetInstance("MD5");
				mDigest.Update(StringHelperClass.GetBytes(key));
				cacheKey = BytesToHexString(mDigest.Digest());
			}
			catch (NoSuchAlgorithmException e)
			{
				// The fallback key is a decimal hash code, so it is not 32 hex chars and may be
				// negative.
				cacheKey = Convert.ToString(key.GetHashCode());
			}
			return cacheKey;
		}

		private string BytesToHexString(byte[] bytes)
		{
			var sb = new System.Text.StringBuilder();
			foreach (byte b in bytes)
			{
	            string hex = (0xFF & b).ToString("x");
	            if(hex.Length == 1)
	            {
	                // Pads single-digit values so each byte gives two chars; e.g. 0x0A becomes
	                // "0a", and 16 bytes give 32 chars.
	                sb.Append('0');
	            }
	            sb.Append(hex);
			}
			return sb.ToString();
		}
	}
}
