// Stand-in of the Java library parts the chat uses: java.io.RandomAccessFile and IOException, java.lang.IllegalStateException, java.security.MessageDigest, java.util.regex.Matcher (over System.IO, System.Security.Cryptography and System.Text.RegularExpressions).
using System;
using System.IO;
using System.Security.Cryptography;

namespace Java.IO
{
	public partial class IOException : Java.Lang.Exception
	{
		public IOException(string message) : base(message) { }
	}

	public partial class FileNotFoundException : IOException
	{
		public FileNotFoundException(string message) : base(message) { }
	}

	public partial class RandomAccessFile : Java.Lang.Object
	{
		readonly FileStream stream;

		/// <summary>Mode "r" reads, "rw" also writes (and makes the file); a file that cannot be opened throws FileNotFoundException.</summary>
		public RandomAccessFile(File file, string mode)
		{
			try
			{
				// Any mode but "r" opens read-write here; Java throws IllegalArgumentException for
				// modes other than r, rw, rws and rwd.
				stream = new FileStream(file.Path, mode == "r" ? FileMode.Open : FileMode.OpenOrCreate, mode == "r" ? FileAccess.Read : FileAccess.ReadWrite, FileShare.ReadWrite);
			}
			catch (Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException)
			{
				throw new FileNotFoundException(file.Path + ": " + e.Message);
			}
		}

		public void Seek(long pos) => stream.Position = pos;

		/// <summary>The number of bytes read, or -1 at the end of the file.</summary>
		public int Read(byte[] b, int off, int len)
		{
			var n = stream.Read(b, off, len);
			return n == 0 && len > 0 ? -1 : n;
		}

		public void Close() => stream.Dispose();
	}

	public partial class File
	{
		public long Length() => System.IO.File.Exists(Path) ? new FileInfo(Path).Length : 0;
	}
}

namespace Java.Lang
{
	public partial class IllegalStateException : RuntimeException
	{
		public IllegalStateException(string message) : base(message) { }
	}
}

namespace Java.Security
{
	public partial class NoSuchAlgorithmException : Java.Lang.Exception
	{
		public NoSuchAlgorithmException(string message) : base(message) { }
	}

	public abstract partial class MessageDigest : Java.Lang.Object
	{
		/// <summary>
		/// Only MD5 is offered; Java also gives SHA-1 and SHA-256, which throw here.
		/// </summary>
		public static MessageDigest GetInstance(string algorithm) => algorithm.ToUpperInvariant() switch
		{
			"MD5" => new HashDigest(MD5.Create()),
			_ => throw new NoSuchAlgorithmException(algorithm + " MessageDigest not available")
		};

		public abstract void Update(byte[] input);
		public abstract byte[] Digest();

		sealed class HashDigest : MessageDigest
		{
			readonly HashAlgorithm hash;
			MemoryStream data = new MemoryStream();

			public HashDigest(HashAlgorithm hash) { this.hash = hash; }

			public override void Update(byte[] input) => data.Write(input, 0, input.Length);

			public override byte[] Digest()
			{
				var result = hash.ComputeHash(data.ToArray());
				data = new MemoryStream();
				return result;
			}
		}
	}
}

namespace Java.Util.Regex
{
	public sealed partial class Pattern : Java.Lang.Object
	{
		readonly System.Text.RegularExpressions.Regex regex;

		/// <summary>
		/// Matching always ignores case, unlike Java's Pattern.compile, which is case-sensitive
		/// unless CASE_INSENSITIVE is given.
		/// </summary>
		Pattern(string pattern) { regex = new System.Text.RegularExpressions.Regex(pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase); }

		public static Pattern Compile(string regex) => new Pattern(regex);

		public Matcher Matcher(string input) => new Matcher(regex, input ?? "");
	}

	/// <summary>Finds the pattern's matches in the input one after another.</summary>
	public sealed partial class Matcher : Java.Lang.Object
	{
		readonly System.Text.RegularExpressions.Regex regex;
		readonly string input;
		System.Text.RegularExpressions.Match match;

		internal Matcher(System.Text.RegularExpressions.Regex regex, string input)
		{
			this.regex = regex;
			this.input = input;
		}

		public bool Find()
		{
			match = match == null ? regex.Match(input) : match.NextMatch();
			return match.Success;
		}

		/// <summary>
		/// Java throws IllegalStateException when there is no current match; here a failed Find
		/// gives an empty string.
		/// </summary>
		public string Group() => match.Value;

		public int Start() => match.Index;
	}
}

namespace Android.Util
{
	public static partial class Patterns
	{
		/// <summary>Web addresses, with or without a scheme (http, https, rtsp).</summary>
		public static readonly Java.Util.Regex.Pattern WebUrl = Java.Util.Regex.Pattern.Compile(@"\b((https?|rtsp)://)?([a-z0-9-]+\.)+[a-z]{2,}(:\d+)?(/[^\s]*)?");
	}
}
