// Starts the local backend that stands in for the app's servers: dotnet run --project stubs/Backend --urls http://127.0.0.1:5080 [--seed FILE]
using System;
using Microsoft.Extensions.Hosting;

string Arg(string name, string fallback)
{
	var i = Array.IndexOf(args, name);
	return i >= 0 && i + 1 < args.Length ? args[i + 1] : fallback;
}

var app = Backend.Server.Start(Arg("--urls", "http://127.0.0.1:5080"), Arg("--seed", null));
Console.WriteLine("Backend listening on " + Backend.Server.Address(app));
app.WaitForShutdown();
