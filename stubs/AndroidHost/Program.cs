// The console start of the device stand-in: boots the app and reads the user's commands from standard input or --script FILE.
using System;
using System.IO;
using System.Reflection;

namespace AndroidHost
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			var input = args.Length == 2 && args[0] == "--script" ? new StreamReader(args[1]) : Console.In;
			var device = AndroidDevice.Boot(Assembly.Load("RalroLix.DoctorApp.Droid"));
			Console.Write(device.Output);
			string line;
			while ((line = input.ReadLine()) != null && line.Trim() != "quit")
			{
				if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
					continue;
				Console.WriteLine("> " + line.Trim());
				Console.Write(device.Run(line));
			}
			return 0;
		}
	}
}
