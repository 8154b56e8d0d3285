using System;
using System.IO;
using System.Linq;
using AndroidHost;
using Microsoft.AspNetCore.Builder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalroLix.Tests
{
	/// <summary>One local backend per test run, the service-address setting pointed at it before BLL reads it,
	/// and a fresh device (own data folder) for each boot.</summary>
	public static class App
	{
		public static readonly WebApplication Backend;
		public static readonly string Home = Directory.CreateTempSubdirectory("ralrolix-tests").FullName;

		static App()
		{
			Environment.SetEnvironmentVariable("HOME", Home);
			// The chat database opens once per process, in SpecialFolder.Personal ($HOME/Documents), which is ""
			// (the working folder, kept between runs) until that folder exists.
			Directory.CreateDirectory(Path.Combine(Home, "Documents"));
			Backend = global::Backend.Server.Start("http://127.0.0.1:0");
			Environment.SetEnvironmentVariable("RALROLIX_SERVICES_URL", global::Backend.Server.Address(Backend));
		}

		public static global::Backend.State State => global::Backend.Server.StateOf(Backend);

		public static AndroidDevice Boot() =>
			AndroidDevice.Boot(System.Reflection.Assembly.Load("RalroLix.DoctorApp.Droid"), Directory.CreateDirectory(Path.Combine(Home, Guid.NewGuid().ToString("N"))).FullName);

		/// <summary>Signs the seeded user in on the device, past the product tour (and out of a session the launcher kept), up to the home screen.</summary>
		public static AndroidDevice SignIn(AndroidDevice d, string user = "doctor1")
		{
			if (d.TopActivity.GetType().Name == "HomeTabBarActivity")
				Run(d, "menu action_settings", "tap LogoutRow", "dialog 0");
			if (d.TopActivity.GetType().Name == "ProductTourActivity")
				d.Run("tap skip");
			Run(d, "type etUserName " + user, "type etPassword Passw0rd!", "tap btnLogin");
			Assert.Equal("HomeTabBarActivity", d.TopActivity.GetType().Name);
			return d;
		}

		public static void Run(AndroidDevice d, params string[] commands)
		{
			foreach (var command in commands)
				d.Run(command);
		}

		/// <summary>Opens the session from the consultation list, looking through its segments.</summary>
		public static void OpenFromList(AndroidDevice d, int id)
		{
			foreach (var segment in new[] { "segment_waiting_confirmation", "segment_accepted", "segment_closed" })
			{
				var screen = d.Run("tap " + segment) + d.Screen();
				var at = screen.IndexOf($"\"Consultation #{id}\"", StringComparison.Ordinal);
				if (at >= 0)
				{
					d.Run("item list " + System.Text.RegularExpressions.Regex.Matches(screen.Substring(0, at), @"row (\d+)").Last().Groups[1].Value);
					return;
				}
			}
			throw new Exception($"consultation {id} is not listed");
		}

		/// <summary>A new device, signed in from the start.</summary>
		public static AndroidDevice SignedIn(string user = "doctor1") => SignIn(Boot(), user);
	}
}
