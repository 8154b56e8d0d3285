// Stand-in for the PubNub C# client 3.x (PubNubMessaging.Core): publish, history, long-poll subscribe and push registration over HTTP to {RALROLIX_SERVICES_URL}/realtime/ of stubs/Backend.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PubNubMessaging.Core
{
	public enum PubnubErrorSeverity { Info = 1, Warn = 2, Critical = 3 }

	public enum PubnubMessageSource { Server, Client }

	public enum PushTypeService { None, MPNS, WNS, GCM, APNS }

	public class PubnubProxy
	{
		public string ProxyServer { get; set; }
		public int ProxyPort { get; set; }
		public string ProxyUserName { get; set; }
		public string ProxyPassword { get; set; }
	}

	public class PubnubWebRequest
	{
		public Uri RequestUri { get; set; }
		public WebHeaderCollection Headers { get; set; } = new WebHeaderCollection();
	}

	public class PubnubWebResponse
	{
		public WebHeaderCollection Headers { get; set; } = new WebHeaderCollection();
	}

	public class PubnubClientError
	{
		public int StatusCode { get; set; }
		public PubnubErrorSeverity Severity { get; set; }
		public bool IsDotNetException { get; set; }
		public PubnubMessageSource MessageSource { get; set; }
		public string Message { get; set; }
		public Exception DetailedDotNetException { get; set; }
		public string Channel { get; set; }
		public PubnubWebRequest PubnubWebRequest { get; set; }
		public PubnubWebResponse PubnubWebResponse { get; set; }
		public string Description { get; set; }
		public DateTime ErrorDateTimeGMT { get; set; }
	}

	/// <summary>
	/// Callbacks run on worker threads with PubNub's list shapes: a live message is [message, timetoken, channel],
	/// history is [[messages], start, end, channel], publish is the server's [1, "Sent", timetoken] and the channel. Time tokens are
	/// 100 ns ticks since 1970-01-01 UTC. The cipher key is kept but messages travel as plain JSON.
	/// </summary>
	public class Pubnub
	{
		/// <summary>
		/// The publish, subscribe and secret keys are stored but never sent: each URL here names
		/// the channel alone, while the real client puts the publish and subscribe keys in every
		/// request path.
		/// </summary>
		readonly string publishKey, subscribeKey, secretKey, cipherKey;
		readonly bool ssl;
		readonly Dictionary<string, CancellationTokenSource> subscriptions = new Dictionary<string, CancellationTokenSource>();
		HttpClient http;

		public Pubnub(string publishKey, string subscribeKey, string secretKey, string cipherKey, bool sslOn)
		{
			this.publishKey = publishKey;
			this.subscribeKey = subscribeKey;
			this.secretKey = secretKey;
			this.cipherKey = cipherKey;
			ssl = sslOn;
		}

		public string SessionUUID { get; set; } = Guid.NewGuid().ToString();
		public PubnubProxy Proxy { get; set; }
		public int NetworkCheckMaxRetries { get; set; } = 50;
		public int NetworkCheckRetryInterval { get; set; } = 10;
		public bool EnableResumeOnReconnect { get; set; }

		string Origin
		{
			get
			{
				// When RALROLIX_SERVICES_URL is set, its own scheme is used and sslOn has no
				// effect, whereas the real client picks https or http from that flag.
				var root = Environment.GetEnvironmentVariable("RALROLIX_SERVICES_URL");
				return (string.IsNullOrEmpty(root) ? (ssl ? "https" : "http") + "://pubsub.pubnub.com" : root.TrimEnd('/')) + "/realtime/";
			}
		}

		HttpClient Http
		{
			get
			{
				if (http == null)
				{
					var handler = new HttpClientHandler { UseProxy = Proxy != null };
					if (Proxy != null)
						handler.Proxy = new WebProxy(Proxy.ProxyServer, Proxy.ProxyPort) { Credentials = new NetworkCredential(Proxy.ProxyUserName, Proxy.ProxyPassword) };
					http = new HttpClient(handler) { Timeout = Timeout.InfiniteTimeSpan };
				}
				return http;
			}
		}

		public static DateTime TranslatePubnubUnixNanoSecondsToDateTime(long unixNanoSecondTime)
		{
			return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddTicks(unixNanoSecondTime);
		}

		public bool Publish(string channel, object message, bool storeInHistory, Action<object> userCallback, Action<PubnubClientError> errorCallback)
		{
			var url = $"{Origin}publish/{Uri.EscapeDataString(channel)}?storeInHistory={storeInHistory.ToString().ToLowerInvariant()}&uuid={Uri.EscapeDataString(SessionUUID)}";
			Send(HttpMethod.Post, url, JsonConvert.SerializeObject(message), channel, TimeSpan.FromSeconds(15), errorCallback, reply =>
				userCallback?.Invoke(reply.ToObject<List<object>>().Append(channel).ToList()));
			return true;
		}

		public bool DetailedHistory(string channel, long start, long end, int count, bool reverse, Action<object> userCallback, Action<PubnubClientError> errorCallback)
		{
			var url = $"{Origin}history/{Uri.EscapeDataString(channel)}?start={start}&end={end}&count={count}&reverse={reverse.ToString().ToLowerInvariant()}";
			Send(HttpMethod.Get, url, null, channel, TimeSpan.FromSeconds(15), errorCallback, reply =>
				userCallback?.Invoke(new List<object> { reply[0].Cast<object>().ToList(), reply[1].ToObject<long>(), reply[2].ToObject<long>(), channel }));
			return true;
		}

		public void RegisterDeviceForPush(string channel, PushTypeService pushType, string pushToken, Action<object> userCallback, Action<PubnubClientError> errorCallback)
		{
			var url = $"{Origin}push/{Uri.EscapeDataString(channel)}?type={pushType.ToString().ToLowerInvariant()}&token={Uri.EscapeDataString(pushToken ?? "")}";
			Send(HttpMethod.Post, url, null, channel, TimeSpan.FromSeconds(15), errorCallback, reply =>
				userCallback?.Invoke(new List<object> { 1, "Modified Channels", channel }));
		}

		/// <summary>
		/// Long-polls the channel from the current time token; each message goes to userCallback. A failed poll is
		/// retried every NetworkCheckRetryInterval seconds (error 109, then 110 once it works again) and the
		/// subscription ends with error 103 after NetworkCheckMaxRetries failures in a row.
		/// </summary>
		public void Subscribe(string channel, Action<object> userCallback, Action<object> connectCallback, Action<PubnubClientError> errorCallback)
		{
			var subscription = new CancellationTokenSource();
			lock (subscriptions)
				subscriptions[channel] = subscription;
			// Each subscribed channel gets its own long-poll loop here, whereas the real client
			// joins all its channels into one subscribe request.
			Task.Run(async () =>
			{
				var timeToken = "0";
				var failures = 0;
				while (!subscription.IsCancellationRequested)
				{
					var url = $"{Origin}subscribe/{Uri.EscapeDataString(channel)}?tt={timeToken}&uuid={Uri.EscapeDataString(SessionUUID)}";
					JArray reply;
					try
					{
						reply = await Request(HttpMethod.Get, url, null, TimeSpan.FromSeconds(310), subscription.Token);
					}
					catch (Exception) when (subscription.IsCancellationRequested)
					{
						return;
					}
					catch (Exception e)
					{
						failures++;
						var giveUp = failures > NetworkCheckMaxRetries;
						errorCallback?.Invoke(Error(giveUp ? 103 : 109, giveUp ? PubnubErrorSeverity.Critical : PubnubErrorSeverity.Warn, channel, url, e));
						if (giveUp)
							return;
						await Task.Delay(TimeSpan.FromSeconds(NetworkCheckRetryInterval));
						if (!EnableResumeOnReconnect && timeToken != "0")
							timeToken = "0";
						continue;
					}
					if (subscription.IsCancellationRequested)
						return;
					if (failures > 0)
						errorCallback?.Invoke(Error(110, PubnubErrorSeverity.Info, channel, url, null));
					failures = 0;
					var next = reply[1].ToString();
					if (timeToken == "0")
						connectCallback?.Invoke(new List<object> { 1, "Connected", channel });
					else
						foreach (var message in reply[0])
							userCallback?.Invoke(new List<object> { message, next, channel });
					timeToken = next;
				}
			});
		}

		/// <summary>Ends the subscription to the channel: no message reaches its callbacks any more.</summary>
		public void Unsubscribe(string channel, Action<object> userCallback, Action<object> connectCallback, Action<object> disconnectCallback, Action<PubnubClientError> errorCallback)
		{
			CancellationTokenSource subscription;
			lock (subscriptions)
				if (subscriptions.TryGetValue(channel, out subscription))
					subscriptions.Remove(channel);
			// Only the local poll is cancelled and no leave request reaches the server, unlike the
			// real client, which tells the server of the departure for presence.
			subscription?.Cancel();
			disconnectCallback?.Invoke(new List<object> { 1, "Unsubscribed from " + channel, channel });
		}

		void Send(HttpMethod method, string url, string body, string channel, TimeSpan timeout, Action<PubnubClientError> errorCallback, Action<JArray> onReply)
		{
			Task.Run(async () =>
			{
				JArray reply;
				try
				{
					reply = await Request(method, url, body, timeout);
				}
				catch (Exception e)
				{
					errorCallback?.Invoke(Error(e is HttpStatusException status ? status.Code : 103, PubnubErrorSeverity.Warn, channel, url, e));
					return;
				}
				onReply(reply);
			});
		}

		async Task<JArray> Request(HttpMethod method, string url, string body, TimeSpan timeout, CancellationToken stop = default)
		{
			using (var cancel = CancellationTokenSource.CreateLinkedTokenSource(stop))
			using (var request = new HttpRequestMessage(method, url))
			{
				cancel.CancelAfter(timeout);
				if (body != null)
					request.Content = new StringContent(body, Encoding.UTF8, "application/json");
				using (var response = await Http.SendAsync(request, cancel.Token))
				{
					var text = await response.Content.ReadAsStringAsync();
					if (!response.IsSuccessStatusCode)
						throw new HttpStatusException((int)response.StatusCode, text);
					return JArray.Parse(text);
				}
			}
		}

		static PubnubClientError Error(int code, PubnubErrorSeverity severity, string channel, string url, Exception e)
		{
			return new PubnubClientError
			{
				StatusCode = code,
				Severity = severity,
				IsDotNetException = e != null && !(e is HttpStatusException),
				MessageSource = e is HttpStatusException ? PubnubMessageSource.Server : PubnubMessageSource.Client,
				Message = e?.Message ?? "Network connection restored",
				Description = code == 109 ? "Network connection lost, retrying" : code == 110 ? "Network connection restored" : e?.Message,
				DetailedDotNetException = e,
				Channel = channel,
				PubnubWebRequest = new PubnubWebRequest { RequestUri = new Uri(url) },
				ErrorDateTimeGMT = DateTime.UtcNow
			};
		}

		class HttpStatusException : Exception
		{
			public HttpStatusException(int code, string body) : base($"HTTP {code}: {body}")
			{
				Code = code;
			}

			public int Code { get; }
		}
	}
}
