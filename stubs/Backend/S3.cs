// Stands in for Amazon S3 under /s3/ (path style: /s3/{bucket}/{key}): objects kept in memory in the seeded buckets; PUT (plain or aws-chunked bodies), GET and HEAD, with S3's XML errors.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Backend
{
	public partial class State
	{
		/// <summary>The names of the buckets that exist.</summary>
		public List<string> S3Buckets { get; set; } = new List<string>();

		public readonly S3 S3 = new S3();
	}

	public class S3
	{
		public class S3Object
		{
			public byte[] Data;
			public string ContentType;
			public DateTime LastModified;
			public string ETag => "\"" + Convert.ToHexString(MD5.HashData(Data)).ToLowerInvariant() + "\"";
		}

		/// <summary>Objects by bucket and key.</summary>
		public readonly Dictionary<(string Bucket, string Key), S3Object> Objects = new Dictionary<(string, string), S3Object>();

		internal static async Task Handle(State state, HttpContext http, string path)
		{
			var parts = path.Substring("/s3/".Length).Split('?')[0].Split('/', 2);
			var bucket = Uri.UnescapeDataString(parts[0]);
			var key = parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : "";
			// No Authorization header or request signature is checked, so any caller can PUT or
			// GET here, unlike S3, which rejects requests that are unsigned or wrongly signed for
			// a private bucket.
			var method = http.Request.Method;
			byte[] body = null;
			if (method == "PUT")
			{
				using (var buffer = new MemoryStream())
				{
					await http.Request.Body.CopyToAsync(buffer);
					body = buffer.ToArray();
				}
				if ((http.Request.Headers.ContentEncoding.ToString().Contains("aws-chunked") || http.Request.Headers["x-amz-content-sha256"].ToString().StartsWith("STREAMING-")))
					body = Unchunk(body);
			}
			S3Object found = null;
			string error = null;
			lock (state)
			{
				if (!state.S3Buckets.Contains(bucket))
					error = "NoSuchBucket";
				else if (key.Length == 0)
					error = "InvalidRequest";
				else if (method == "PUT")
				{
					found = state.S3.Objects[(bucket, key)] = new S3Object { Data = body, ContentType = http.Request.ContentType ?? "binary/octet-stream", LastModified = DateTime.UtcNow };
					Console.WriteLine($"[backend] s3 put {bucket}/{key} ({body.Length} bytes)");
				}
				else
					state.S3.Objects.TryGetValue((bucket, key), out found);
			}
			if (error == "NoSuchBucket")
			{
				await Error(http, 404, error, "The specified bucket does not exist", bucket, key);
				return;
			}
			if (error != null)
			{
				await Error(http, 400, error, "A key is required (bucket listings are not served)", bucket, key);
				return;
			}
			if (found == null)
			{
				await Error(http, 404, "NoSuchKey", "The specified key does not exist.", bucket, key);
				return;
			}
			http.Response.Headers.ETag = found.ETag;
			if (method == "PUT")
				return;
			http.Response.ContentType = found.ContentType;
			http.Response.ContentLength = found.Data.Length;
			http.Response.Headers.LastModified = found.LastModified.ToString("R");
			if (method == "GET")
				await http.Response.Body.WriteAsync(found.Data);
		}

		/// <summary>The data of an aws-chunked body: chunks of "SIZE-IN-HEX[;chunk-signature=...]\r\nDATA\r\n", ended by a chunk of size 0 (trailing headers follow it).</summary>
		static byte[] Unchunk(byte[] body)
		{
			var data = new MemoryStream();
			var at = 0;
			while (at < body.Length)
			{
				var end = IndexOfCrLf(body, at);
				if (end < 0)
					break;
				var header = Encoding.ASCII.GetString(body, at, end - at);
				// Only the size before ';' is read and the chunk-signature is skipped unchecked,
				// whereas S3 verifies each chunk's signature and rejects the upload if one does
				// not match.
				var size = Convert.ToInt32(header.Split(';')[0].Trim(), 16);
				if (size == 0)
					break;
				data.Write(body, end + 2, size);
				at = end + 2 + size + 2;
			}
			return data.ToArray();
		}

		static int IndexOfCrLf(byte[] b, int from)
		{
			for (var i = from; i + 1 < b.Length; i++)
				if (b[i] == '\r' && b[i + 1] == '\n')
					return i;
			return -1;
		}

		static Task Error(HttpContext http, int status, string code, string message, string bucket, string key)
		{
			http.Response.StatusCode = status;
			http.Response.ContentType = "application/xml";
			return http.Request.Method == "HEAD" ? Task.CompletedTask : http.Response.WriteAsync($"<?xml version=\"1.0\" encoding=\"UTF-8\"?><Error><Code>{code}</Code><Message>{SecurityElement.Escape(message)}</Message><BucketName>{SecurityElement.Escape(bucket)}</BucketName><Key>{SecurityElement.Escape(key)}</Key><RequestId>{Guid.NewGuid():N}</RequestId></Error>");
		}
	}
}
