// Stand-in of Android's resource system: ids from the app's generated Resource class, values and layouts read from the Resources/ folder beside the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using DroidDevice;

namespace DroidDevice
{
	/// <summary>The app's resources: id numbers by name and kind (layout, id, string ...), and values per locale.</summary>
	public static class ResourceTable
	{
		static readonly Dictionary<int, (string Kind, string Name)> byId = new Dictionary<int, (string, string)>();
		static readonly Dictionary<(string, string), int> byName = new Dictionary<(string, string), int>();
		// locale ("" is the default) -> kind ("string", "array", "color") -> name -> value
		static readonly Dictionary<string, Dictionary<(string, string), object>> values = new Dictionary<string, Dictionary<(string, string), object>>();
		static int nextId = 0x7f7f0000;

		public static string Folder { get; private set; }

		public static void Load(Assembly app)
		{
			var resource = app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
			foreach (var kind in (resource?.GetNestedTypes() ?? Type.EmptyTypes).Where(k => k.Name != "Styleable"))
				foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
					Add(kind.Name == "Dimension" ? "dimen" : kind.Name.ToLowerInvariant(), f.Name, (int)f.GetValue(null));
			foreach (var f in typeof(Android.Resource.Id).GetFields())
				Add("android:id", char.ToLowerInvariant(f.Name[0]) + f.Name.Substring(1), (int)f.GetValue(null));
			Folder = new[] { Path.GetDirectoryName(app.Location), AppContext.BaseDirectory }.Select(d => Path.Combine(d ?? "", "Resources")).FirstOrDefault(Directory.Exists);
			if (Folder == null)
				return;
			foreach (var dir in Directory.GetDirectories(Folder, "values*"))
			{
				var locale = Path.GetFileName(dir) == "values" ? "" : Path.GetFileName(dir).Substring("values-".Length);
				if (!values.TryGetValue(locale, out var table))
					values[locale] = table = new Dictionary<(string, string), object>();
				foreach (var file in Directory.GetFiles(dir, "*.xml"))
					foreach (var e in XDocument.Load(file).Root.Elements())
					{
						var name = (string)e.Attribute("name");
						if (e.Name.LocalName == "string-array")
							table[("array", name)] = e.Elements("item").Select(i => Unescape(i.Value)).ToArray();
						else if (e.Name.LocalName == "string" || e.Name.LocalName == "color" || e.Name.LocalName == "dimen")
							table[(e.Name.LocalName, name)] = Unescape(string.Concat(e.Nodes()));
					}
			}
		}

		static void Add(string kind, string name, int id)
		{
			byId[id] = (kind, name);
			byName[(kind, name)] = id;
		}

		static string Unescape(string s) => s.Trim().Trim('"').Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");

		public static string NameOf(int id) => byId.TryGetValue(id, out var r) ? r.Name : null;
		public static string KindOf(int id) => byId.TryGetValue(id, out var r) ? r.Kind : null;

		/// <summary>The id of a name; a view id that the Resource class lacks (only the layout names it) gets a new number.</summary>
		public static int IdOf(string kind, string name, bool create = false)
		{
			lock (byName)
			{
				if (byName.TryGetValue((kind, name), out var id))
					return id;
				if (!create)
					return 0;
				Add(kind, name, ++nextId);
				return nextId;
			}
		}

		/// <summary>A reference such as "@string/x", "@+id/y" or "@android:id/list" as (kind, name, id).</summary>
		public static int Resolve(string reference)
		{
			if (string.IsNullOrEmpty(reference) || reference[0] != '@')
				return 0;
			var r = reference.TrimStart('@', '+');
			var slash = r.IndexOf('/');
			var kind = r.Substring(0, slash);
			return IdOf(kind == "android:id" ? kind : kind.Replace("android:", ""), r.Substring(slash + 1), kind == "id");
		}

		static string Locale
		{
			get
			{
				var locale = Android.Content.Res.Resources.System.Configuration.Locale ?? Java.Util.Locale.Default;
				return locale?.Language ?? "";
			}
		}

		public static object Value(string kind, string name)
		{
			foreach (var locale in new[] { Locale, "" })
				if (values.TryGetValue(locale, out var table) && table.TryGetValue((kind, name), out var v))
					return v is string s && s.StartsWith("@") && s.Contains('/') ? Value(s.Substring(1, s.IndexOf('/') - 1), s.Substring(s.IndexOf('/') + 1)) : v;
			return null;
		}

		public static object Value(int id) => byId.TryGetValue(id, out var r) ? Value(r.Kind, r.Name) : null;

		/// <summary>Literal text, or the string that "@string/name" names.</summary>
		public static string Text(string literalOrReference) =>
			literalOrReference != null && literalOrReference.StartsWith("@string/") ? Value("string", literalOrReference.Substring(8)) as string : literalOrReference?.Replace("\\n", "\n").Replace("\\'", "'");

		public static string File(string kind, int id)
		{
			var name = NameOf(id);
			var path = name == null || Folder == null ? null : Path.Combine(Folder, kind, name + ".xml");
			if (path == null || !System.IO.File.Exists(path))
				throw new Android.Content.Res.Resources.NotFoundException($"Resource ID #0x{id:x} ({kind}/{name}) has no file");
			return path;
		}
	}
}

namespace Android
{
	public sealed partial class Resource
	{
		public sealed partial class Id
		{
			public const int Content = 16908290;
			public const int Home = 16908332;
			public const int Message = 16908299;
			public const int Button1 = 16908313;
			public const int Button2 = 16908314;
			public const int Button3 = 16908315;
			public const int List = 16908298;
			public const int Empty = 16908292;
			public const int Text1 = 16908308;
			public const int Title = 16908310;
		}

		public sealed partial class Drawable
		{
			public const int IcDialogAlert = 17301543;
			public const int DividerHorizontalBright = 17301522;
		}

		public sealed partial class Layout
		{
			public const int SimpleListItem1 = 17367043;
		}
	}
}

namespace Android.Content.Res
{
	public partial class Resources
	{
		static readonly Resources system = new Resources();
		Configuration configuration = new Configuration();

		public static Resources System => system;

		public virtual Configuration Configuration => configuration;
		public virtual Android.Util.DisplayMetrics DisplayMetrics => Device.DisplayMetrics;

		/// <summary>
		/// The metrics argument is ignored in this stub; Android applies it.
		/// </summary>
		public virtual void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics)
		{
			if (config != null)
				configuration = config;
		}

		static object Value(int id, string kind) => ResourceTable.Value(id) ?? throw new NotFoundException($"{kind} resource ID #0x{id:x} ({ResourceTable.NameOf(id)}) not found");

		public virtual string GetString(int id) => (string)Value(id, "String");
		/// <summary>
		/// Turns only %s and %d specifiers, positional or not, into .NET placeholders and formats
		/// each argument as a string, e.g. "%2$d of %1$s" becomes "{1} of {0}"; Android applies the
		/// full Java formatter.
		/// </summary>
		public virtual string GetString(int id, params Java.Lang.Object[] formatArgs) => string.Format(JavaFormat(GetString(id)), formatArgs.Select(a => (object)a?.ToString()).ToArray());
		public virtual string GetText(int id) => GetString(id);
		public virtual Java.Lang.ICharSequence GetTextFormatted(int id) => new Java.Lang.String(GetString(id));
		public virtual string[] GetStringArray(int id) => (string[])Value(id, "Array");
		public virtual Android.Graphics.Color GetColor(int id) => Android.Graphics.Color.ParseColor((string)Value(id, "Color"));
		/// <summary>
		/// The theme is ignored in this stub; Android resolves theme attributes through it.
		/// </summary>
		public virtual Android.Graphics.Color GetColor(int id, Theme theme) => GetColor(id);
		/// <summary>
		/// Truncates in this stub; Android rounds and makes a nonzero size at least one pixel.
		/// </summary>
		public virtual int GetDimensionPixelSize(int id) => (int)GetDimension(id);
		/// <summary>
		/// Reads the leading number and scales it by density whatever the unit, so "12sp" and
		/// "12px" give the same size; Android converts each unit its own way.
		/// </summary>
		public virtual float GetDimension(int id) => float.TryParse(new string((ResourceTable.Value(id) as string ?? "0").TakeWhile(c => char.IsDigit(c) || c == '.').ToArray()), out var v) ? v * DisplayMetrics.Density : 0;
		public virtual Android.Graphics.Drawables.Drawable GetDrawable(int id) => Device.Placeholder(id);
		public virtual Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme) => GetDrawable(id);
		/// <summary>The id of a name; a value that the values XML has and the Resource class lacks gets a new id.</summary>
		public virtual int GetIdentifier(string name, string defType, string defPackage) => defPackage == "android" ? 0 : ResourceTable.IdOf(defType, name, ResourceTable.Value(defType, name) != null);
		public virtual string GetResourceEntryName(int id) => ResourceTable.NameOf(id) ?? throw new NotFoundException($"#0x{id:x}");

		static string JavaFormat(string f)
		{
			int n = 0;
			return global::System.Text.RegularExpressions.Regex.Replace(f, @"%(?:(\d+)\$)?[sd]", m => "{" + (m.Groups[1].Success ? int.Parse(m.Groups[1].Value) - 1 : n++) + "}");
		}

		public partial class Theme : Java.Lang.Object { }

		public partial class NotFoundException : Android.Util.AndroidRuntimeException
		{
			public NotFoundException(string message) : base(message) { }
		}
	}

	public partial class Configuration : Java.Lang.Object
	{
		public Configuration() { }
		public Configuration(Configuration o) { Locale = o.Locale; }

		public Java.Util.Locale Locale { get; set; }
		public void SetLocale(Java.Util.Locale locale) => Locale = locale;
		/// <summary>
		/// Only Arabic gives right-to-left in this stub; Android also does so for other
		/// right-to-left languages such as Hebrew.
		/// </summary>
		public Android.Views.LayoutDirection LayoutDirection => Locale?.Language == "ar" ? Android.Views.LayoutDirection.Rtl : Android.Views.LayoutDirection.Ltr;
	}

}
