// Stands in for Amazon SNS's query API under /sns/ (form POSTs, XML answers): platform endpoints for device tokens, topics and their subscriptions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Backend
{
	public partial class State
	{
		/// <summary>The platform applications (ARNs) that endpoints may be created in.</summary>
		public List<string> SnsPlatformApplications { get; set; } = new List<string>();

		public readonly Sns Sns = new Sns();
	}

	public class Sns
	{
		public class Endpoint
		{
			public string Arn;
			public string PlatformApplicationArn;
			public string Token;
			public string CustomUserData;
		}

		/// <summary>
		/// Every topic ARN carries this fixed region and account, where SNS uses those of the
		/// caller.
		/// </summary>
		const string TopicPrefix = "arn:aws:sns:eu-west-1:000000000000:";

		public readonly List<Endpoint> Endpoints = new List<Endpoint>();
		/// <summary>Topic name to ARN.</summary>
		public readonly Dictionary<string, string> Topics = new Dictionary<string, string>();
		public readonly List<(string Arn, string TopicArn, string Protocol, string Endpoint)> Subscriptions = new List<(string, string, string, string)>();

		internal static async Task Handle(State state, HttpContext http)
		{
			var form = http.Request.HasFormContentType ? await http.Request.ReadFormAsync() : null;
			string Field(string name) => form?[name].ToString() ?? "";
			var action = Field("Action");
			string result;
			try
			{
				lock (state)
					result = "<" + action + "Result>" + state.Sns.Do(state.SnsPlatformApplications, action, Field) + "</" + action + "Result>";
			}
			catch (HttpError e)
			{
				http.Response.StatusCode = e.Status;
				await Write(http, "ErrorResponse", $"<Error><Type>Sender</Type><Code>{e.Code}</Code><Message>{SecurityElement.Escape(e.Message)}</Message></Error>");
				return;
			}
			await Write(http, action + "Response", result);
		}

		static Task Write(HttpContext http, string element, string body)
		{
			http.Response.ContentType = "text/xml";
			return http.Response.WriteAsync($"<{element} xmlns=\"http://sns.amazonaws.com/doc/2010-03-31/\">{body}<ResponseMetadata><RequestId>{Guid.NewGuid()}</RequestId></ResponseMetadata></{element}>");
		}

		string Do(List<string> applications, string action, Func<string, string> field)
		{
			// Only these three actions are handled, so an action real SNS supports, such as
			// Publish or DeleteEndpoint, gets InvalidAction here.
			switch (action)
			{
				case "CreatePlatformEndpoint":
					return Tag("EndpointArn", CreatePlatformEndpoint(applications, field("PlatformApplicationArn"), field("Token"), field("CustomUserData")));
				case "CreateTopic":
					var name = field("Name");
					if (!Regex.IsMatch(name, "^[A-Za-z0-9_-]{1,256}$"))
						throw new HttpError(400, "InvalidParameter", "Invalid parameter: Topic Name");
					if (!Topics.TryGetValue(name, out var topicArn))
						Topics[name] = topicArn = TopicPrefix + name;
					return Tag("TopicArn", topicArn);
				case "Subscribe":
					return Tag("SubscriptionArn", Subscribe(field("TopicArn"), field("Protocol"), field("Endpoint")));
				default:
					throw new HttpError(400, "InvalidAction", "The action " + action + " is not valid for this endpoint.");
			}
		}

		static string Tag(string name, string value) => $"<{name}>{SecurityElement.Escape(value)}</{name}>";

		/// <summary>The same token in the same application gives the endpoint made before.</summary>
		string CreatePlatformEndpoint(List<string> applications, string application, string token, string customUserData)
		{
			if (!applications.Contains(application))
				throw new HttpError(404, "NotFound", "PlatformApplication does not exist");
			if (string.IsNullOrWhiteSpace(token))
				throw new HttpError(400, "InvalidParameter", "Invalid parameter: Token");
			// A matching endpoint is returned even when CustomUserData differs, whereas SNS
			// refuses to create one for an existing token whose attributes differ.
			var endpoint = Endpoints.FirstOrDefault(e => e.PlatformApplicationArn == application && e.Token == token);
			if (endpoint == null)
			{
				endpoint = new Endpoint { Arn = application.Replace(":app/", ":endpoint/") + "/" + Guid.NewGuid(), PlatformApplicationArn = application, Token = token, CustomUserData = customUserData };
				Endpoints.Add(endpoint);
				Console.WriteLine($"[backend] SNS endpoint for device token {token}");
			}
			return endpoint.Arn;
		}

		string Subscribe(string topicArn, string protocol, string endpoint)
		{
			if (!Topics.ContainsValue(topicArn))
				throw new HttpError(404, "NotFound", "Topic does not exist");
			// Only the application protocol is accepted, while SNS also takes others such as http,
			// https, email or sqs.
			if (protocol != "application" || Endpoints.All(e => e.Arn != endpoint))
				throw new HttpError(400, "InvalidParameter", "Invalid parameter: Endpoint");
			var existing = Subscriptions.FirstOrDefault(s => s.TopicArn == topicArn && s.Endpoint == endpoint);
			if (existing.Arn != null)
				return existing.Arn;
			var arn = topicArn + ":" + Guid.NewGuid();
			Subscriptions.Add((arn, topicArn, protocol, endpoint));
			return arn;
		}
	}
}
