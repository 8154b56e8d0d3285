// The one setting (environment variable RALROLIX_SERVICES_URL) that points every server address the code fixes at the local backend.
using System;

namespace RalroLix.Droid.Core
{
	public static class ServiceAddresses
	{
		/// <summary>
		/// With RALROLIX_SERVICES_URL set (e.g. http://127.0.0.1:5080) returns "{setting}/{part}/", or "{setting}" with
		/// no slash for an empty part (BLL signs HostUri + "/route"); otherwise the code's own address unchanged.
		/// </summary>
		public static string Resolve(string codeAddress, string part)
		{
			var root = Environment.GetEnvironmentVariable("RALROLIX_SERVICES_URL");
			if (string.IsNullOrEmpty(root))
				return codeAddress;
			root = root.TrimEnd('/');
			return string.IsNullOrEmpty(part) ? root : root + "/" + part + "/";
		}
	}
}
