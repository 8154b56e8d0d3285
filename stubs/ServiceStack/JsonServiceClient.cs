// Stand-in for ServiceStack.Client's JsonServiceClient and its route-based URL extensions, over HttpClient and the real ServiceStack.Text serializer.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using ServiceStack.Text;

namespace ServiceStack
{
	public static class UrlExtensions
	{
		static readonly Regex RouteVariable = new Regex(@"\{(\w+)\*?\}");

		public static string ToGetUrl(this object requestDto) => requestDto.ToUrl(HttpMethods.Get);
		public static string ToPostUrl(this object requestDto) => requestDto.ToUrl(HttpMethods.Post);
		public static string ToPutUrl(this object requestDto) => requestDto.ToUrl(HttpMethods.Put);
		public static string ToDeleteUrl(this object requestDto) => requestDto.ToUrl(HttpMethods.Delete);

		/// <summary>
		/// Picks the route that allows the verb and whose variables all have values (the one with most
		/// variables wins), fills the variables, and for GET and DELETE puts the other non-null
		/// properties in the query string.
		/// </summary>
		public static string ToUrl(this object requestDto, string httpMethod)
		{
			var type = requestDto.GetType();
			var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
				.Select(p => new KeyValuePair<string, object>(p.Name, p.GetValue(requestDto)))
				.ToList();
			object ValueOf(string name) => properties.FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)).Value;

			var routes = type.GetCustomAttributes<RouteAttribute>(true).ToList();
			var route = routes
				.Where(r => r.Verbs == null || r.Verbs.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries)
					.Any(v => string.Equals(v, httpMethod, StringComparison.OrdinalIgnoreCase)))
				.Select(r => new { r.Path, r.Verbs, Variables = RouteVariable.Matches(r.Path).Select(m => m.Groups[1].Value).ToList() })
				.Where(r => r.Variables.All(v => ValueOf(v) != null))
				.OrderByDescending(r => r.Variables.Count).ThenByDescending(r => r.Verbs != null)
				.FirstOrDefault();
			// A request type with no route that fits throws here, while ServiceStack's
			// JsonServiceClient falls back to its predefined /json/reply/{RequestName} route.
			if (route == null)
				throw new InvalidOperationException($"None of the given rest routes matches '{type.Name}' request:\n"
					+ string.Join("\n", routes.Select(r => $"{r.Path}: {r.Verbs ?? "ANY"}")));

			var url = RouteVariable.Replace(route.Path, m => Uri.EscapeDataString(Format(ValueOf(m.Groups[1].Value))));
			if (httpMethod == HttpMethods.Get || httpMethod == HttpMethods.Delete)
			{
				var query = properties
					.Where(p => p.Value != null && !route.Variables.Contains(p.Key, StringComparer.OrdinalIgnoreCase))
					.Select(p => p.Key + "=" + Uri.EscapeDataString(Format(p.Value)))
					.ToList();
				if (query.Count > 0)
					url += "?" + string.Join("&", query);
			}
			return url;
		}

		static string Format(object value) => value as string ?? TypeSerializer.SerializeToString(value, value.GetType());
	}

	public class JsonServiceClient
	{
		readonly CookieContainer cookies = new CookieContainer();
		readonly HttpClient httpClient;

		public JsonServiceClient(string baseUri)
		{
			BaseUri = baseUri;
			httpClient = new HttpClient(new HttpClientHandler { CookieContainer = cookies }) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
		}

		/// <summary>Sends the session id as the server's session cookie (ss-id), as a session the server gave an earlier client.</summary>
		public void SetSessionId(string sessionId) => cookies.Add(new Uri(BaseUri), new Cookie("ss-id", sessionId, "/"));

		public string BaseUri { get; set; }
		public NameValueCollection Headers { get; } = new NameValueCollection();
		public TimeSpan? Timeout { get; set; }
		public Action<HttpWebRequest> RequestFilter { get; set; }

		public Task<TResponse> GetAsync<TResponse>(IReturn<TResponse> requestDto) => SendAsync<TResponse>(HttpMethods.Get, requestDto);
		public Task<TResponse> GetAsync<TResponse>(object requestDto) => SendAsync<TResponse>(HttpMethods.Get, requestDto);
		public Task<TResponse> PostAsync<TResponse>(IReturn<TResponse> requestDto) => SendAsync<TResponse>(HttpMethods.Post, requestDto);
		public Task<TResponse> PostAsync<TResponse>(object requestDto) => SendAsync<TResponse>(HttpMethods.Post, requestDto);
		public Task<TResponse> PutAsync<TResponse>(IReturn<TResponse> requestDto) => SendAsync<TResponse>(HttpMethods.Put, requestDto);
		public Task<TResponse> PutAsync<TResponse>(object requestDto) => SendAsync<TResponse>(HttpMethods.Put, requestDto);
		public Task<TResponse> DeleteAsync<TResponse>(IReturn<TResponse> requestDto) => SendAsync<TResponse>(HttpMethods.Delete, requestDto);
		public Task<TResponse> DeleteAsync<TResponse>(object requestDto) => SendAsync<TResponse>(HttpMethods.Delete, requestDto);

		public async Task<TResponse> SendAsync<TResponse>(string httpMethod, object requestDto)
		{
			var url = BaseUri.TrimEnd('/') + requestDto.ToUrl(httpMethod);

			// The filter gets a request object that only carries the headers; they are copied onto the message sent.
			var filtered = WebRequest.CreateHttp(url);
			filtered.Method = httpMethod;
			filtered.Headers.Add(Headers);
			RequestFilter?.Invoke(filtered);

			using var message = new HttpRequestMessage(new HttpMethod(httpMethod), url);
			foreach (string name in filtered.Headers)
				message.Headers.TryAddWithoutValidation(name, filtered.Headers[name]);
			message.Headers.Accept.ParseAdd(MimeTypes.Json);
			if (httpMethod == HttpMethods.Post || httpMethod == HttpMethods.Put)
				message.Content = new StringContent(JsonSerializer.SerializeToString(requestDto, requestDto.GetType()), Encoding.UTF8, MimeTypes.Json);

			using var timeout = new CancellationTokenSource(Timeout ?? TimeSpan.FromSeconds(100));
			HttpResponseMessage response;
			try
			{
				response = await httpClient.SendAsync(message, timeout.Token);
			}
			catch (HttpRequestException ex)
			{
				throw new WebException(ex.Message, ex, WebExceptionStatus.ConnectFailure, null);
			}
			catch (OperationCanceledException ex) when (timeout.IsCancellationRequested)
			{
				throw new WebException("The operation has timed out", ex, WebExceptionStatus.Timeout, null);
			}

			using (response)
			{
				var body = await response.Content.ReadAsStringAsync();
				if (response.IsSuccessStatusCode)
					return JsonSerializer.DeserializeFromString<TResponse>(body);

				var isJson = body.TrimStart().StartsWith("{");
				ResponseStatus status = null;
				if (isJson)
				{
					var json = JsonObject.Parse(body);
					if (json.TryGetValue("responseStatus", out var raw) || json.TryGetValue("ResponseStatus", out raw))
						status = JsonSerializer.DeserializeFromString<ResponseStatus>(raw);
				}
				throw new WebServiceException(status?.Message ?? response.ReasonPhrase)
				{
					StatusCode = (int)response.StatusCode,
					StatusDescription = response.ReasonPhrase,
					ResponseDto = isJson ? JsonSerializer.DeserializeFromString<TResponse>(body) : null,
					ResponseStatus = status
				};
			}
		}
	}
}
