// Stand-in of Android.Content (Context, Intent, shared preferences), Android.OS (Bundle, Handler, Looper) and Android.Preferences on the host's device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.App;
using Android.OS;
using Android.Views;
using DroidDevice;

namespace Android.Content
{
	public enum FileCreationMode { Private = 0, WorldReadable = 1, WorldWriteable = 2, Append = 32768, MultiProcess = 4 }

	public abstract partial class Context
	{
		public const string LayoutInflaterService = "layout_inflater";
		public const string WindowService = "window";
		public const string InputMethodService = "input_method";
		public const string AudioService = "audio";
		public const string NotificationService = "notification";
		public const string TelephonyService = "phone";
		public const string VibratorService = "vibrator";
		public const string ConnectivityService = "connectivity";

		protected Context() { }
		protected Context(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

		public virtual Context ApplicationContext => Device.Application;
		public virtual Android.Content.Res.Resources Resources => Android.Content.Res.Resources.System;
		public virtual string PackageName => Device.PackageName;
		/// <summary>
		/// Null here; Android returns the context's theme.
		/// </summary>
		public virtual Android.Content.Res.Resources.Theme Theme => null;
		public virtual Java.IO.File FilesDir => Device.Folder("files");
		public virtual Java.IO.File CacheDir => Device.Folder("cache");
		public virtual Android.Content.Res.AssetManager Assets => new Android.Content.Res.AssetManager();
		public virtual ContentResolver ContentResolver => new ContentResolver();

		/// <summary>
		/// Only four names give a service; the other names declared above give null, where Android
		/// returns the notification, telephony, vibrator and connectivity managers.
		/// </summary>
		public virtual Java.Lang.Object GetSystemService(string name) => name switch
		{
			LayoutInflaterService => LayoutInflater.From(this),
			InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
			WindowService => new Android.Views.WindowManager(),
			AudioService => Android.Media.AudioManager.Device,
			_ => null,
		};

		/// <summary>
		/// The mode is ignored; Android rejects the world-readable and world-writeable modes with a
		/// SecurityException on newer versions.
		/// </summary>
		public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Open(name);

		public string GetString(int resId) => Resources.GetString(resId);
		public Android.Graphics.Drawables.Drawable GetDrawable(int id) => Resources.GetDrawable(id);

		/// <summary>
		/// From a context that is not an activity the caller is null and no flag is checked;
		/// Android throws there unless NewTask is set.
		/// </summary>
		public virtual void StartActivity(Intent intent) => Device.StartActivity(this as Activity, intent, -1);

		public void StartActivity(Type type) => StartActivity(new Intent(this, type));
	}

	public partial class ContextWrapper
	{
		Context baseContext;

		public ContextWrapper(Context context) { baseContext = context; }
		protected ContextWrapper() { }
		protected ContextWrapper(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

		public virtual Context BaseContext => baseContext ?? Device.Application;
		protected virtual void AttachBaseContext(Context @base) { baseContext = @base; }
		internal void Attach(Context @base) => AttachBaseContext(@base);
	}

	[Flags]
	public enum ActivityFlags
	{
		ClearTop = 67108864, SingleTop = 536870912, NewTask = 268435456, ClearTask = 32768, NoHistory = 1073741824,
		ReorderToFront = 131072, NoAnimation = 65536, GrantReadUriPermission = 1, GrantWriteUriPermission = 2, ExcludeFromRecents = 8388608,
	}

	public partial class Intent
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionDial = "android.intent.action.DIAL";
		public const string ActionCall = "android.intent.action.CALL";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionGetContent = "android.intent.action.GET_CONTENT";
		public const string ActionPick = "android.intent.action.PICK";
		public const string CategoryOpenable = "android.intent.category.OPENABLE";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraEmail = "android.intent.extra.EMAIL";

		Bundle extras;

		public Intent() { }
		public Intent(string action) { Action = action; }
		public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent(Context packageContext, Type type) { Component = type; }
		public Intent(Context packageContext, Java.Lang.Class cls) { SetClass(packageContext, cls); }
		public Intent(Intent o) { Action = o.Action; Data = o.Data; Type = o.Type; Component = o.Component; Flags = o.Flags; if (o.extras != null) PutExtras(o.extras); }

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string Type { get; set; }
		public ActivityFlags Flags { get; set; }
		/// <summary>The managed class of the component the intent names.</summary>
		public Type Component { get; set; }
		public Bundle Extras => extras == null ? null : new Bundle(extras);

		public Intent SetClass(Context packageContext, Java.Lang.Class cls) { Component = cls?.ManagedType; return this; }
		public Intent SetClass(Context packageContext, Type type) { Component = type; return this; }
		public Intent SetAction(string action) { Action = action; return this; }
		public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
		public Intent SetType(string type) { Type = type; return this; }
		public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
		public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
		public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
		/// <summary>
		/// Categories are dropped here; Android stores them on the intent.
		/// </summary>
		public Intent AddCategory(string category) => this;

		Bundle Bag => extras ??= new Bundle();
		Intent Put(string name, object value) { Bag.Put(name, value); return this; }
		public Intent PutExtra(string name, string value) => Put(name, value);
		public Intent PutExtra(string name, int value) => Put(name, value);
		public Intent PutExtra(string name, long value) => Put(name, value);
		public Intent PutExtra(string name, bool value) => Put(name, value);
		public Intent PutExtra(string name, double value) => Put(name, value);
		public Intent PutExtra(string name, float value) => Put(name, value);
		public Intent PutExtra(string name, string[] value) => Put(name, value);
		public Intent PutExtra(string name, IParcelable value) => Put(name, value);
		public Intent PutExtra(string name, Bundle value) => Put(name, value);
		public Intent PutStringArrayListExtra(string name, IList<string> value) => Put(name, value?.ToList());
		public Intent PutExtras(Bundle bundle) { foreach (var k in bundle.KeySet()) Bag.Put(k, bundle.Get(k)); return this; }
		public void RemoveExtra(string name) => extras?.Remove(name);
		public bool HasExtra(string name) => extras != null && extras.ContainsKey(name);

		public string GetStringExtra(string name) => extras?.GetString(name);
		public int GetIntExtra(string name, int defaultValue) => extras == null ? defaultValue : extras.GetInt(name, defaultValue);
		public long GetLongExtra(string name, long defaultValue) => extras == null ? defaultValue : extras.GetLong(name, defaultValue);
		public bool GetBooleanExtra(string name, bool defaultValue) => extras == null ? defaultValue : extras.GetBoolean(name, defaultValue);
		public double GetDoubleExtra(string name, double defaultValue) => extras == null ? defaultValue : extras.GetDouble(name, defaultValue);
		public string[] GetStringArrayExtra(string name) => extras?.Get(name) as string[];
		public IList<string> GetStringArrayListExtra(string name) => extras?.Get(name) as IList<string>;
		public IParcelable GetParcelableExtra(string name) => extras?.Get(name) as IParcelable;
		public Bundle GetBundleExtra(string name) => extras?.Get(name) as Bundle;

		public override string ToString() => Component != null ? Component.Name : (Action + " " + Data).Trim();
	}

	public partial interface ISharedPreferences
	{
		ISharedPreferencesEditor Edit();
		string GetString(string key, string defValue);
		int GetInt(string key, int defValue);
		long GetLong(string key, long defValue);
		bool GetBoolean(string key, bool defValue);
		float GetFloat(string key, float defValue);
		bool Contains(string key);
		IDictionary<string, object> All { get; }
	}

	public partial interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutString(string key, string value);
		ISharedPreferencesEditor PutInt(string key, int value);
		ISharedPreferencesEditor PutLong(string key, long value);
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		ISharedPreferencesEditor PutFloat(string key, float value);
		ISharedPreferencesEditor Remove(string key);
		ISharedPreferencesEditor Clear();
		bool Commit();
		void Apply();
	}

	/// <summary>One preferences file in the device's data folder (shared_prefs/NAME.json); values keep their types. The same
	/// object serves each boot of the device, read again from the data folder of that boot.</summary>
	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
		readonly string name;
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		string dataDir;

		public static SharedPreferences Open(string name)
		{
			lock (open)
			{
				if (!open.TryGetValue(name, out var prefs))
					open[name] = prefs = new SharedPreferences(name);
				return prefs;
			}
		}

		SharedPreferences(string name) { this.name = name; }

		string path => Path.Combine(dataDir, "shared_prefs", name + ".json");

		/// <summary>The values, read from the file when the device has booted on another data folder since.</summary>
		Dictionary<string, object> Values
		{
			get
			{
				if (dataDir == Device.DataDir)
					return values;
				dataDir = Device.DataDir;
				values.Clear();
				if (File.Exists(path))
					foreach (var p in JsonDocument.Parse(File.ReadAllText(path)).RootElement.EnumerateObject())
					{
						var v = p.Value[1];
						values[p.Name] = p.Value[0].GetString() switch
						{
							"int" => v.GetInt32(), "long" => v.GetInt64(), "bool" => v.GetBoolean(), "float" => v.GetSingle(), _ => (object)v.GetString(),
						};
					}
				return values;
			}
		}

		/// <summary>
		/// A value of another type gives the default here; Android throws ClassCastException.
		/// </summary>
		T Get<T>(string key, T defValue) { lock (values) return Values.TryGetValue(key, out var v) && v is T t ? t : defValue; }
		public string GetString(string key, string defValue) => Get(key, defValue);
		public int GetInt(string key, int defValue) => Get(key, defValue);
		public long GetLong(string key, long defValue) => Get(key, defValue);
		public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
		public float GetFloat(string key, float defValue) => Get(key, defValue);
		public bool Contains(string key) { lock (values) return Values.ContainsKey(key); }
		public IDictionary<string, object> All { get { lock (values) return new Dictionary<string, object>(Values); } }
		public ISharedPreferencesEditor Edit() => new Editor(this);

		void Write(Dictionary<string, object> changes, bool clear)
		{
			lock (values)
			{
				var values = Values;
				if (clear)
					values.Clear();
				foreach (var c in changes)
					if (c.Value == null)
						values.Remove(c.Key);
					else
						values[c.Key] = c.Value;
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				var json = values.ToDictionary(v => v.Key, v => new object[] { v.Value switch { int => "int", long => "long", bool => "bool", float => "float", _ => "string" }, v.Value });
				File.WriteAllText(path, JsonSerializer.Serialize(json));
			}
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences prefs;
			readonly Dictionary<string, object> changes = new Dictionary<string, object>();
			bool clear;

			public Editor(SharedPreferences prefs) { this.prefs = prefs; }

			ISharedPreferencesEditor Put(string key, object value) { lock (changes) changes[key] = value; return this; }
			public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
			public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
			public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
			public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
			public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
			public ISharedPreferencesEditor Remove(string key) => Put(key, null);
			public ISharedPreferencesEditor Clear() { clear = true; return this; }

			public bool Commit()
			{
				lock (changes)
				{
					prefs.Write(changes, clear);
					changes.Clear();
					clear = false;
				}
				// Always true; a failed write throws from Write instead of returning false as
				// Android does.
				return true;
			}

			/// <summary>
			/// Writes the file at once, like Commit; Android updates memory at once and writes to
			/// disk in the background.
			/// </summary>
			public void Apply() => Commit();
		}
	}
}

namespace Android.Preferences
{
	public partial class PreferenceManager : Java.Lang.Object
	{
		public static Android.Content.ISharedPreferences GetDefaultSharedPreferences(Android.Content.Context context) =>
			Android.Content.SharedPreferences.Open(Device.PackageName + "_preferences");
	}
}

namespace Android.OS
{
	public partial class BaseBundle
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		internal void Put(string key, object value) => Values[key] = value;
		public object Get(string key) => Values.TryGetValue(key, out var v) ? v : null;
		public bool ContainsKey(string key) => Values.ContainsKey(key);
		public void Remove(string key) => Values.Remove(key);
		public ICollection<string> KeySet() => Values.Keys.ToList();
		public int Size() => Values.Count;
		public bool IsEmpty => Values.Count == 0;

		/// <summary>Values put as text (the host's "start" extras) are read as the type asked for.</summary>
		T Read<T>(string key, T defaultValue)
		{
			var v = Get(key);
			if (v is T t)
				return t;
			// Android instead returns the default for a value of another type. Text that parses
			// but does not fit the type, such as a 20-digit number for GetInt, throws
			// OverflowException, which is not caught.
			try { return v is string s ? (T)Convert.ChangeType(s, typeof(T), System.Globalization.CultureInfo.InvariantCulture) : defaultValue; }
			catch (FormatException) { return defaultValue; }
		}

		/// <summary>Only a value put as text: another type (a parcelable such as a Uri) reads as null, as on Android.</summary>
		public string GetString(string key) => Get(key) as string;
		public string GetString(string key, string defaultValue) => Get(key) as string ?? defaultValue;
		public int GetInt(string key, int defaultValue = 0) => Read(key, defaultValue);
		public long GetLong(string key, long defaultValue = 0) => Read(key, defaultValue);
		public bool GetBoolean(string key, bool defaultValue = false) => Read(key, defaultValue);
		public double GetDouble(string key, double defaultValue = 0) => Read(key, defaultValue);
		public void PutString(string key, string value) => Put(key, value);
		public void PutInt(string key, int value) => Put(key, value);
		public void PutLong(string key, long value) => Put(key, value);
		public void PutBoolean(string key, bool value) => Put(key, value);
		public void PutDouble(string key, double value) => Put(key, value);
	}

	public sealed partial class Bundle
	{
		public Bundle() { }
		public Bundle(Bundle b) { foreach (var v in b.Values) Values[v.Key] = v.Value; }

		public IParcelable GetParcelable(string key) => Get(key) as IParcelable;
		public void PutParcelable(string key, IParcelable value) => Put(key, value);
		public Bundle GetBundle(string key) => Get(key) as Bundle;
		public void PutBundle(string key, Bundle value) => Put(key, value);
		public void PutStringArrayList(string key, IList<string> value) => Put(key, value?.ToList());
		public IList<string> GetStringArrayList(string key) => Get(key) as IList<string>;
	}

	public sealed partial class Looper
	{
		static readonly Looper main = new Looper();
		Looper() { }

		public static Looper MainLooper => main;
		/// <summary>Every thread's handlers post to the one UI loop of the device.</summary>
		public static Looper MyLooper() => UiLoop.IsUiThread ? main : null;
		/// <summary>
		/// Does nothing, so MyLooper stays null on a thread that called it; on Android it gives
		/// that thread its own looper.
		/// </summary>
		public static void Prepare() { }
		public bool IsCurrentThread => UiLoop.IsUiThread;
	}

	public partial class Handler
	{
		/// <summary>
		/// Neither constructor needs or keeps a looper: all posts go to the device's one UI loop,
		/// and a thread without a looper does not throw as on Android.
		/// </summary>
		public Handler() { }
		public Handler(Looper looper) { }

		public bool Post(Action action) { UiLoop.Post(action, 0, this, action); return true; }
		public bool Post(Java.Lang.IRunnable r) { UiLoop.Post(r.Run, 0, this, r); return true; }
		public bool PostDelayed(Action action, long delayMillis) { UiLoop.Post(action, delayMillis, this, action); return true; }
		public bool PostDelayed(Java.Lang.IRunnable r, long delayMillis) { UiLoop.Post(r.Run, delayMillis, this, r); return true; }
		public void RemoveCallbacks(Java.Lang.IRunnable r) => UiLoop.Remove(r);
		public void RemoveCallbacks(Action action) => UiLoop.Remove(action);
		/// <summary>
		/// The token is ignored and every post of this handler is removed; Android removes all only
		/// for a null token, otherwise only posts with that token.
		/// </summary>
		public void RemoveCallbacksAndMessages(Java.Lang.Object token) => UiLoop.Remove(this);
		public Looper Looper => Looper.MainLooper;
	}
}
