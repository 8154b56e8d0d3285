// Stands in for PubNub's realtime service: per-channel ordered messages with 17-digit time tokens, publish, history, long-poll subscribe and push registration under /realtime/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Backend
{
	public class Realtime
	{
		public class Message
		{
			public long TimeToken;
			public string Json;
			public bool Stored;
		}

		readonly object gate = new object();
		readonly Dictionary<string, List<Message>> channels = new Dictionary<string, List<Message>>();
		long last;

		/// <summary>The devices registered for push on a channel: (channel, push type, token).</summary>
		public readonly HashSet<(string Channel, string Type, string Token)> PushTokens = new HashSet<(string, string, string)>();
		TaskCompletionSource<bool> published = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

		static long Now => (DateTime.UtcNow - DateTime.UnixEpoch).Ticks;

		public List<Message> Messages(string channel)
		{
			lock (gate)
			{
				if (!channels.TryGetValue(channel, out var list))
					channels[channel] = list = new List<Message>();
				return list;
			}
		}

		public long Publish(string channel, string json, bool store)
		{
			lock (gate)
			{
				last = Math.Max(last + 1, Now);
				Messages(channel).Add(new Message { TimeToken = last, Json = json, Stored = store });
				var done = published;
				published = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
				done.SetResult(true);
				return last;
			}
		}

		/// <summary>As PubNub: start is exclusive, end inclusive; newest first unless reverse (oldest first); the page is returned oldest to newest.</summary>
		public List<Message> History(string channel, long? start, long? end, int count, bool reverse)
		{
			lock (gate)
			{
				var stored = Messages(channel).Where(m => m.Stored);
				if (reverse)
					return stored.Where(m => (start == null || m.TimeToken > start) && (end == null || m.TimeToken <= end)).Take(count).ToList();
				var page = stored.Where(m => (start == null || m.TimeToken < start) && (end == null || m.TimeToken >= end)).Reverse().Take(count).ToList();
				page.Reverse();
				return page;
			}
		}

		/// <summary>Messages newer than timeToken, waiting up to 10 s for one; a time token of 0 answers the current one at once.</summary>
		public async Task<(List<Message> Messages, long TimeToken)> Subscribe(string channel, long timeToken, System.Threading.CancellationToken cancel)
		{
			// Each wait ends after at most 10 s with no messages and the same time token, whereas
			// PubNub holds a subscribe open for minutes before it gives such an empty answer.
			var until = DateTime.UtcNow.AddSeconds(10);
			while (true)
			{
				Task wait;
				lock (gate)
				{
					if (timeToken == 0)
						return (new List<Message>(), Math.Max(last, Now));
					var newer = Messages(channel).Where(m => m.TimeToken > timeToken).ToList();
					if (newer.Count > 0)
						return (newer, newer[newer.Count - 1].TimeToken);
					wait = published.Task;
				}
				var left = until - DateTime.UtcNow;
				if (left <= TimeSpan.Zero || await Task.WhenAny(wait, Task.Delay(left, cancel)) != wait)
					return (new List<Message>(), timeToken);
			}
		}

		internal static async Task Handle(Realtime realtime, HttpContext http, string path)
		{
			var slash = path.IndexOf('/');
			var action = slash < 0 ? path : path.Substring(0, slash);
			var channel = slash < 0 ? "" : path.Substring(slash + 1);
			var query = http.Request.Query;
			long? Long(string name) => long.TryParse(query[name], out var value) ? value : null;
			string Join(List<Message> messages) => "[" + string.Join(",", messages.Select(m => m.Json)) + "]";
			string answer;
			if (channel.Length == 0)
				answer = null;
			else if (action == "publish" && http.Request.Method == "POST")
			{
				var body = await new StreamReader(http.Request.Body).ReadToEndAsync();
				try
				{
					System.Text.Json.JsonDocument.Parse(body).Dispose();
				}
				catch (System.Text.Json.JsonException)
				{
					http.Response.StatusCode = 400;
					await http.Response.WriteAsync("[0,\"Invalid JSON\",\"0\"]");
					return;
				}
				var keep = !(bool.TryParse(query.ContainsKey("store") ? query["store"] : query["storeInHistory"], out var store) && !store);
				answer = $"[1,\"Sent\",\"{realtime.Publish(channel, body, keep)}\"]";
			}
			else if (action == "push" && http.Request.Method == "POST")
			{
				// The token is only recorded: Publish never reads PushTokens, so no push
				// notification goes out on publish here, unlike PubNub, which pushes to the
				// devices registered on the channel.
				lock (realtime.gate)
					realtime.PushTokens.Add((channel, query["type"], query["token"]));
				answer = "[1,\"Modified Channels\"]";
			}
			else if (action == "history" && http.Request.Method == "GET")
			{
				// The count is taken as sent with no upper bound, whereas PubNub's history returns
				// at most 100 messages per call.
				var page = realtime.History(channel, Long("start"), Long("end"), (int)(Long("count") ?? 100), bool.TryParse(query["reverse"], out var reverse) && reverse);
				answer = $"[{Join(page)},{(page.Count > 0 ? page[0].TimeToken : 0)},{(page.Count > 0 ? page[page.Count - 1].TimeToken : 0)}]";
			}
			else if (action == "subscribe" && http.Request.Method == "GET")
			{
				try
				{
					var (messages, timeToken) = await realtime.Subscribe(channel, Long("tt") ?? 0, http.RequestAborted);
					answer = $"[{Join(messages)},\"{timeToken}\"]";
				}
				catch (OperationCanceledException)
				{
					return;
				}
			}
			else
				answer = null;
			if (answer == null)
				http.Response.StatusCode = 404;
			http.Response.ContentType = "application/json; charset=utf-8";
			await http.Response.WriteAsync(answer ?? "[0,\"Unknown realtime request\",\"0\"]");
		}
	}
}
