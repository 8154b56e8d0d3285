// Stand-in of Java's runtime library as Xamarin binds it (java.io.File, java.util.Locale/Currency, java.text.NumberFormat, java.lang.Long/Thread), over System.IO and System.Globalization.
using System;
using System.Globalization;
using System.IO;

namespace Java.IO
{
	public partial class File : Java.Lang.Object
	{
		/// <summary>
		/// Takes the host's separator, so on Windows it is "\" rather than Android's "/".
		/// </summary>
		public static readonly string Separator = System.IO.Path.DirectorySeparatorChar.ToString();

		public File(string pathname)
		{
			Path = pathname;
		}

		public File(File parent, string child) : this(System.IO.Path.Combine(parent.Path, child))
		{
		}

		public string Path { get; }
		public string AbsolutePath => System.IO.Path.GetFullPath(Path);
		public string Name => System.IO.Path.GetFileName(Path);

		public bool Exists() => System.IO.File.Exists(Path) || Directory.Exists(Path);

		/// <summary>Creates the folder when its parent exists and nothing has its name yet.</summary>
		public bool Mkdir()
		{
			var parent = System.IO.Path.GetDirectoryName(AbsolutePath);
			if (Exists() || (parent != null && !Directory.Exists(parent)))
				return false;
			Directory.CreateDirectory(Path);
			return true;
		}

		public override string ToString() => Path;
	}
}

namespace Java.Util
{
	public sealed partial class Locale : Java.Lang.Object
	{
		public Locale(string language) : this(language, "")
		{
		}

		public Locale(string language, string country)
		{
			Language = (language ?? "").ToLowerInvariant();
			Country = (country ?? "").ToUpperInvariant();
		}

		/// <summary>The device's locale, English (United States) until the app changes it.</summary>
		public static Locale Default { get; set; } = new Locale("en", "US");

		public string Language { get; }
		public string Country { get; }

		internal CultureInfo Culture => CultureInfo.GetCultureInfo(Country.Length == 0 ? Language : Language + "-" + Country);

		public override string ToString() => Country.Length == 0 ? Language : Language + "_" + Country;
	}

	public sealed partial class Currency : Java.Lang.Object
	{
		readonly RegionInfo region;

		Currency(RegionInfo region)
		{
			this.region = region;
		}

		/// <summary>
		/// A locale with no country throws ArgumentException from RegionInfo here, not Java's
		/// IllegalArgumentException.
		/// </summary>
		public static Currency GetInstance(Locale locale) => new Currency(new RegionInfo(locale.Country));

		/// <summary>The local sign in its own country's default locale ("$" for USD in en_US), else the ISO code ("SAR").</summary>
		public string Symbol => Locale.Default.Country == region.TwoLetterISORegionName ? region.CurrencySymbol : region.ISOCurrencySymbol;
	}
}

namespace Java.Text
{
	public partial class NumberFormat : Java.Lang.Object
	{
		readonly CultureInfo culture;
		readonly string format;

		NumberFormat(Java.Util.Locale locale, string format)
		{
			culture = locale.Culture;
			this.format = format;
		}

		public static NumberFormat GetCurrencyInstance(Java.Util.Locale locale) => new NumberFormat(locale, "C");

		/// <summary>Whole percents: 0.15 gives "15%".</summary>
		public static NumberFormat GetPercentInstance(Java.Util.Locale locale) => new NumberFormat(locale, "P0");

		public string Format(double number) => number.ToString(format, culture);
	}
}

namespace Java.Lang
{
	public sealed partial class Long : Java.Lang.Object
	{
		/// <summary>Throws NumberFormatException for text that is not a whole number.</summary>
		public static long ParseLong(string s)
		{
			if (!long.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var value))
				throw new NumberFormatException("For input string: \"" + s + "\"");
			return value;
		}
	}

	public partial class NumberFormatException : IllegalArgumentException
	{
		public NumberFormatException(string message) : base(message)
		{
		}
	}

	public partial class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException(string message) : base(message)
		{
		}
	}

	public partial class Thread
	{
		readonly Action action;

		public Thread(Action runnable)
		{
			action = runnable;
		}

		public static void Sleep(long millis) => System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(millis));

		/// <summary>
		/// A background thread here never keeps the process alive, unlike a Java thread, which is
		/// not a daemon by default.
		/// </summary>
		public void Start() => new System.Threading.Thread(Run) { IsBackground = true }.Start();

		public void Run() => action?.Invoke();
	}
}
