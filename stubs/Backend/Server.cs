// Stands in for the app's servers: a loopback ASP.NET Core host that routes each request to the ServiceModel DTO whose [Route] matches, binds it and answers from the in-memory State.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using ServiceStack;
using ServiceStack.Text;

namespace Backend
{
	public class HttpError : Exception
	{
		public HttpError(int status, string code, string message) : base(message)
		{
			Status = status;
			Code = code;
		}

		public int Status { get; }
		public string Code { get; }
		/// <summary>Answered with the status alone, as ServiceStack's [Authenticate] filter answers a call without a session.</summary>
		public bool Bare { get; init; }
	}

	public class ErrorResponse
	{
		public ResponseStatus ResponseStatus { get; set; }
	}

	public static class Server
	{
		/// <summary>Starts the backend on a loopback url (port 0 picks a free one); seedFile defaults to seed.json beside the assembly.</summary>
		public static WebApplication Start(string url, string seedFile = null)
		{
			if (!new Uri(url).IsLoopback)
				throw new ArgumentException("The backend listens on loopback only: " + url);
			JsConfig.DateHandler = DateHandler.ISO8601;
			JsConfig.AlwaysUseUtc = true;
			JsConfig.AssumeUtc = true;
			var state = State.Load(seedFile ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
			var builder = WebApplication.CreateSlimBuilder();
			builder.Logging.ClearProviders();
			builder.WebHost.UseUrls(url);
			builder.Services.AddSingleton(state);
			var app = builder.Build();
			var router = new Router(state);
			app.Run(router.Handle);
			app.Start();
			return app;
		}

		/// <summary>The address the server is bound to, e.g. http://127.0.0.1:41234.</summary>
		public static string Address(WebApplication app) => app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();

		public static State StateOf(WebApplication app) => app.Services.GetRequiredService<State>();
	}

	/// <summary>What a handler knows of its call: the state, the HTTP context and the signed-in session (User throws 401 without one).</summary>
	public class Call
	{
		public Call(State state, HttpContext http)
		{
			State = state;
			Http = http;
			var id = http.Request.Cookies["ss-id"] ?? http.Request.Cookies["ss-pid"];
			Session = id != null && state.Sessions.TryGetValue(id, out var session) ? session : null;
		}

		Session session;

		public State State { get; }
		public HttpContext Http { get; }

		/// <summary>Setting it also keeps the device's push tokens that the request's headers carry on the session's account.</summary>
		public Session Session
		{
			get => session;
			set
			{
				session = value;
				if (session != null)
					foreach (var name in new[] { "DeviceToken", "SNSEndPointArn", "VoIPDeviceToken", "SNSVoIPEndPointArn" })
						if (!string.IsNullOrEmpty(Http.Request.Headers[name]))
							typeof(Account).GetProperty(name).SetValue(session.Account, Http.Request.Headers[name].ToString());
			}
		}

		public Account User => Session?.Account ?? throw new HttpError(401, "Unauthorized", "Not Authenticated") { Bare = true };
	}

	class Router
	{
		class Route
		{
			public Type Type;
			public string[] Segments;
			public string[] Verbs;
			public MethodInfo Handler;
		}

		readonly State state;
		readonly Services services = new Services();
		readonly List<Route> routes;

		public Router(State state)
		{
			this.state = state;
			var handlers = typeof(Services).GetMethods().Where(m => m.Name == "Handle").ToDictionary(m => m.GetParameters()[0].ParameterType);
			routes = new[] { typeof(RalroLix.Backend.Service.ServiceModel.PasswordResetRequest).Assembly, typeof(Authenticate).Assembly }
				.SelectMany(a => a.GetTypes())
				.SelectMany(t => t.GetCustomAttributes<RouteAttribute>(false).Select(r => new Route
				{
					Type = t,
					Segments = r.Path.Split('/', StringSplitOptions.RemoveEmptyEntries),
					Verbs = r.Verbs?.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries),
					Handler = handlers.GetValueOrDefault(t)
				}))
				.OrderBy(r => r.Segments.Count(s => s.StartsWith("{")))
				.ToList();
		}

		public async Task Handle(HttpContext http)
		{
			var path = http.Request.Path.Value ?? "/";
			if (path.StartsWith("/realtime/"))
			{
				await Realtime.Handle(state.Realtime, http, path.Substring("/realtime/".Length));
				return;
			}
			if (path.StartsWith("/s3/"))
			{
				await S3.Handle(state, http, http.Features.Get<IHttpRequestFeature>().RawTarget);
				return;
			}
			if (path.StartsWith("/sns/") || path == "/sns")
			{
				await Sns.Handle(state, http);
				return;
			}
			if (Chatbot.Serves(path))
			{
				await Chatbot.Handle(state, http, path);
				return;
			}
			path = http.Features.Get<IHttpRequestFeature>().RawTarget.Split('?')[0];
			if (path.StartsWith("/payment/"))
				path = path.Substring("/payment".Length);
			object result;
			try
			{
				result = await Dispatch(http, path);
			}
			catch (Exception e)
			{
				var error = e as HttpError ?? (e as TargetInvocationException)?.InnerException as HttpError;
				if (error == null)
					Console.WriteLine("[backend] " + http.Request.Method + " " + path + " failed: " + e);
				// Any exception other than HttpError becomes 500 here, whereas ServiceStack maps
				// some exception types to other statuses, such as ArgumentException to 400.
				http.Response.StatusCode = error?.Status ?? 500;
				if (error?.Bare == true)
					return;
				result = new ErrorResponse { ResponseStatus = new ResponseStatus { ErrorCode = error?.Code ?? e.GetType().Name, Message = (error ?? e.InnerException ?? e).Message } };
			}
			http.Response.ContentType = "application/json; charset=utf-8";
			await http.Response.WriteAsync(JsonSerializer.SerializeToString(result, result.GetType()));
		}

		async Task<object> Dispatch(HttpContext http, string path)
		{
			var segments = path.Split('/', StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
			// Each route segment, a {name*} wildcard included, matches exactly one path segment,
			// so the segment counts must be equal. In ServiceStack a trailing wildcard takes the
			// rest of the path, so a path with more segments than its route has fails here with
			// 404.
			var matches = routes.Where(r => r.Segments.Length == segments.Length
				&& r.Segments.Zip(segments).All(p => p.First.StartsWith("{") || string.Equals(p.First, p.Second, StringComparison.OrdinalIgnoreCase))).ToList();
			if (matches.Count == 0)
				throw new HttpError(404, "NotFound", "No route matches " + http.Request.Method + " " + path);
			var route = matches.FirstOrDefault(r => r.Verbs == null || r.Verbs.Contains(http.Request.Method, StringComparer.OrdinalIgnoreCase))
				?? throw new HttpError(405, "MethodNotAllowed", http.Request.Method + " is not allowed on " + path);

			var body = await new StreamReader(http.Request.Body).ReadToEndAsync();
			object dto;
			try
			{
				dto = string.IsNullOrWhiteSpace(body) ? Activator.CreateInstance(route.Type) : JsonSerializer.DeserializeFromString(body, route.Type);
			}
			catch (Exception e)
			{
				throw new HttpError(400, "SerializationException", "The body is not a " + route.Type.Name + ": " + e.Message);
			}
			foreach (var pair in http.Request.Query)
				Bind(dto, pair.Key, pair.Value.ToString());
			for (var i = 0; i < segments.Length; i++)
				if (route.Segments[i].StartsWith("{"))
					Bind(dto, route.Segments[i].Trim('{', '}', '*'), segments[i]);

			var signature = http.Request.Headers["X-RequestSignature"].ToString();
			var url = http.Request.Scheme + "://" + http.Request.Host + http.Features.Get<IHttpRequestFeature>().RawTarget;
			if (signature.Length > 0 && signature != Security.Signature(url, dto.ToStringDictionary()))
				throw new HttpError(403, "InvalidSignature", "The request signature does not match " + url);
			if (route.Handler == null)
				throw new HttpError(501, "NotImplemented", "The local backend has no handler for " + route.Type.Name);
			lock (state)
				return route.Handler.Invoke(services, new[] { dto, new Call(state, http) });
		}

		static void Bind(object dto, string name, string value)
		{
			var property = dto.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			if (property == null || !property.CanWrite)
				return;
			try
			{
				property.SetValue(dto, property.PropertyType == typeof(string) ? value : TypeSerializer.DeserializeFromString(value, property.PropertyType));
			}
			catch (Exception e)
			{
				throw new HttpError(400, "SerializationException", $"'{value}' is not a valid {property.PropertyType.Name} for {name}: {e.Message}");
			}
		}
	}
}
