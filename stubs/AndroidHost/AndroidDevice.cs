// The device and its user: boots the app, runs the user's commands on the UI thread, waits until the app is idle and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using DroidDevice;

namespace AndroidHost
{
	public sealed class AndroidDevice
	{
		AndroidDevice() { }

		static AndroidDevice() => AndroidLibraries.JavaSides.TwilioJavaSide.IncomingConnection += (call, fillIn) => call.Send(Device.Application, 0, fillIn);

		/// <summary>What boot printed: errors, toasts and dialogs that came up while the app started.</summary>
		public string Output { get; private set; }
		public Activity TopActivity => Device.Top;

		/// <summary>Boots the app assembly as Android does; the data folder holds preferences and files (default: RALROLIX_DATA_DIR, else ./.device-data).</summary>
		public static AndroidDevice Boot(Assembly app, string dataDir = null)
		{
			var device = new AndroidDevice();
			var output = new StringBuilder();
			try { Device.Boot(app, dataDir); }
			catch (Exception ex) { output.AppendLine(Error(ex)); }
			device.Output = device.Report(output);
			return device;
		}

		/// <summary>Runs one command line (screen, tap ID (or tap "TEXT": the view showing that text), type ID TEXT, item ID N, menu ID, tab N, dialog N, pull ID, back, start ACTIVITY [K=V ...], ring [K=V ...] (an incoming voice call with these parameters), wait MS), then waits until the app is idle and returns what appeared.</summary>
		public string Run(string command)
		{
			var output = new StringBuilder();
			var words = command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return "";
			try
			{
				if (words[0] == "wait")
					UiLoop.Wait(long.Parse(words[1]));
				else if (words[0] == "hold")
					Hold(words[1], long.Parse(words[2]));
				else if (words[0] != "screen")
					UiLoop.Send(() => Execute(words, command));
			}
			catch (Exception ex) { output.AppendLine(Error(ex)); }
			UiLoop.RunUntilIdle();
			if (words[0] == "screen")
			{
				Report(output);
				UiLoop.Send(() => PrintScreen(output));
				return output.ToString();
			}
			return Report(output);
		}

		public string Screen() => Run("screen");

		static string Error(Exception ex)
		{
			while (ex is TargetInvocationException && ex.InnerException != null)
				ex = ex.InnerException;
			return $"error: {ex.GetType().FullName}: {ex.Message}";
		}

		/// <summary>Adds the errors of app code and the toasts, dialogs and outside intents since the last command.</summary>
		string Report(StringBuilder output)
		{
			while (UiLoop.Errors.TryDequeue(out var ex))
				output.AppendLine(Error(ex));
			lock (Device.Events)
			{
				foreach (var e in Device.Events)
					output.AppendLine(e);
				Device.Events.Clear();
			}
			return output.ToString();
		}

		void Execute(string[] w, string line)
		{
			switch (w[0])
			{
				case "tap":
					Tap(w[1].StartsWith("\"") ? FindText(line.Substring(line.IndexOf('"')).Trim().Trim('"')) : Find(w[1]));
					break;
				case "type":
					var field = Find(w[1]) as TextView ?? throw new InvalidOperationException($"{w[1]} is not a text field");
					var at = line.IndexOf(w[1], line.IndexOf("type", StringComparison.Ordinal) + 4, StringComparison.Ordinal) + w[1].Length;
					field.Text = line.Length > at + 1 ? line.Substring(at + 1) : "";
					break;
				case "item":
					var list = Find(w[1]);
					int n = int.Parse(w[2]);
					if (list is AdapterView adapterView)
						adapterView.ClickRow(n);
					else if (list is RecyclerView recycler)
						Tap(recycler.Holders[n].ItemView);
					else
						throw new InvalidOperationException($"{w[1]} is not a list");
					break;
				case "menu":
					var activity = Device.Top ?? throw new InvalidOperationException("no activity");
					var item = w[1] == "home" ? Device.MenuItem(Android.Resource.Id.Home) : activity.OptionsMenu.FindItem(ResourceTable.IdOf("id", w[1]));
					if (item == null || !item.IsVisible || !item.IsEnabled)
						throw new InvalidOperationException($"no menu item {w[1]}");
					activity.SelectMenuItem(item);
					break;
				case "tab":
					var tabs = Shown(Roots()).OfType<TabLayout>().FirstOrDefault() ?? throw new InvalidOperationException("no tabs");
					(tabs.GetTabAt(int.Parse(w[1])) ?? throw new InvalidOperationException($"no tab {w[1]}")).Select();
					break;
				case "dialog":
					var dialog = Device.Dialogs.LastOrDefault() ?? throw new InvalidOperationException("no dialog");
					dialog.Choices[int.Parse(w[1])].Press();
					break;
				case "pull":
					Pull(Find(w[1]));
					break;
				case "pick":
					Gallery.Pick(w.Length > 1 ? line.Substring(line.IndexOf(w[1], line.IndexOf("pick", StringComparison.Ordinal) + 4, StringComparison.Ordinal)) : null);
					break;
				case "back":
					Device.Back();
					break;
				case "ring":
					if (!AndroidLibraries.JavaSides.TwilioJavaSide.Ring(w.Skip(1).Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "")))
						throw new InvalidOperationException("nothing rings: the app's phone is not listening");
					break;
				case "start":
					var type = Device.ActivityTypes.FirstOrDefault(t => string.Equals(t.Name, w[1], StringComparison.OrdinalIgnoreCase) || string.Equals(t.FullName, w[1], StringComparison.OrdinalIgnoreCase))
						?? throw new InvalidOperationException($"no activity {w[1]}");
					var intent = new Intent(Device.Application, type);
					foreach (var pair in w.Skip(2).Select(p => p.Split('=', 2)))
						intent.PutExtra(pair[0], pair.Length > 1 ? pair[1] : "");
					if (Device.Top == null)
						intent.AddFlags(ActivityFlags.NewTask);
					(Device.Top ?? (Context)Device.Application).StartActivity(intent);
					break;
				default:
					throw new InvalidOperationException($"unknown command {w[0]}");
			}
		}

		/// <summary>A tap lands on the view, or on the nearest parent that takes clicks; on a list row it is an item click.</summary>
		static void Tap(View view)
		{
			for (var v = view; v != null; v = v.Parent as View)
			{
				if (!v.Enabled && (v == view || v.HasOnClickListeners))
					throw new InvalidOperationException($"{Name(v)} is disabled");
				if (v.Parent is AdapterView list && !(v is AdapterView) && list.Rows.Contains(v))
				{
					list.ClickRow(list.Rows.ToList().IndexOf(v));
					return;
				}
				if (v.HasOnClickListeners || v is CompoundButton)
				{
					v.PerformClick();
					return;
				}
			}
			throw new InvalidOperationException($"nothing answers a tap on {Name(view)}");
		}

		/// <summary>Press and hold: the finger touches the view, stays for ms, and lifts.</summary>
		static void Hold(string name, long ms)
		{
			View view = null;
			UiLoop.Send(() => (view = Find(name)).DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 0, 0, 0)));
			UiLoop.Wait(ms);
			UiLoop.Send(() => view.DispatchTouchEvent(MotionEvent.Obtain(0, ms, MotionEventActions.Up, 0, 0, 0)));
		}

		/// <summary>Pull to refresh: the Java side of the bound pull-to-refresh view (a public static Pull(View) on a [JavaSide] class).</summary>
		static void Pull(View view)
		{
			var pull = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
				.Where(t => t.GetCustomAttributes(false).Any(a => a.GetType().Name == "JavaSideAttribute"))
				.Select(t => t.GetMethod("Pull", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(View) }, null))
				.FirstOrDefault(m => m != null) ?? throw new InvalidOperationException("pull to refresh has no Java side");
			pull.Invoke(null, new object[] { view });
		}

		/// <summary>The views on screen, top first: the open dialogs, then the top activity's window.</summary>
		static IEnumerable<View> Roots()
		{
			foreach (var d in Device.Dialogs.AsEnumerable().Reverse())
				yield return d.Decor;
			if (Device.Top != null)
			{
				if ((Device.Top as Android.Support.V7.App.AppCompatActivity)?.SupportActionBar?.CustomView is View custom)
					yield return custom;
				yield return Device.Top.ContentFrame;
			}
		}

		static IEnumerable<View> Shown(IEnumerable<View> roots) => roots.SelectMany(r => r.Descendants()).Where(v => IsShown(v));

		static bool IsShown(View v)
		{
			for (; v != null; v = v.Parent as View)
				if (v.Visibility != ViewStates.Visible)
					return false;
			return true;
		}

		static View Find(string name)
		{
			var id = name.StartsWith("android:") ? ResourceTable.IdOf("android:id", name.Substring(8)) : int.TryParse(name, out var number) ? number : ResourceTable.IdOf("id", name);
			var modal = Device.Dialogs.LastOrDefault();
			// A view without an id (printed as "- TYPE") goes by its type's name.
			return Shown(modal != null ? new View[] { modal.Decor } : Roots()).FirstOrDefault(v => v.Id == id && id != 0 || id == 0 && v.Id == View.NoId && v.GetType().Name == name)
				?? throw new InvalidOperationException($"no view {name} on screen");
		}

		/// <summary>A view without an id, by the text it shows: the first shown text view with exactly that text.</summary>
		static View FindText(string text)
		{
			var modal = Device.Dialogs.LastOrDefault();
			return Shown(modal != null ? new View[] { modal.Decor } : Roots()).FirstOrDefault(v => v is TextView t && t.Text == text) ?? throw new InvalidOperationException($"no view shows \"{text}\"");
		}

		static string Name(View v) => v.Id == View.NoId ? "-" : ResourceTable.NameOf(v.Id) ?? v.Id.ToString();

		void PrintScreen(StringBuilder o)
		{
			var a = Device.Top;
			if (a == null)
			{
				o.AppendLine("(no activity: the app is closed)");
				return;
			}
			var bar = (a as Android.Support.V7.App.AppCompatActivity)?.SupportActionBar;
			o.AppendLine($"activity {a.GetType().Name} \"{a.Title}\"" + (bar?.HomeAsUp == true ? " [up]" : "") + (bar != null && !bar.IsShowing ? " [no action bar]" : ""));
			var menu = a.OptionsMenu;
			var items = Enumerable.Range(0, menu.Size()).Select(menu.GetItem).Where(i => i.IsVisible).ToList();
			if (items.Count > 0)
				o.AppendLine("menu: " + string.Join(", ", items.Select(i => $"{ResourceTable.NameOf(i.ItemId) ?? i.ItemId.ToString()} \"{i.TitleFormatted}\"" + (i.IsEnabled ? "" : " disabled"))));
			if (bar?.CustomView != null)
				Print(o, bar.CustomView, 1);
			Print(o, a.ContentFrame, 0);
			foreach (var d in Device.Dialogs)
			{
				o.AppendLine($"dialog {d.GetType().Name} \"{d.Describe()}\"");
				Print(o, d.Decor, 1);
				var choices = d.Choices;
				for (int i = 0; i < choices.Count; i++)
					o.AppendLine($"  [{i}] {choices[i].Text}");
			}
			lock (Device.Toasts)
			{
				foreach (var t in Device.Toasts)
					o.AppendLine($"toast \"{t}\"");
				Device.Toasts.Clear();
			}
		}

		/// <summary>One view a line (id, type, text, hint, state); containers without an id only carry their children.</summary>
		static void Print(StringBuilder o, View v, int depth)
		{
			if (v.Visibility != ViewStates.Visible)
				return;
			bool line = v.Id != View.NoId && v.Id != Android.Resource.Id.Content || !(v is ViewGroup) && (v is TextView t0 && (t0.Text.Length > 0 || t0.Hint != null) || v is ImageView && v.HasOnClickListeners);
			if (line)
			{
				var s = new StringBuilder(new string(' ', depth * 2)).Append(Name(v)).Append(' ').Append(v.GetType().Name);
				if (v is TextView t)
				{
					if (t.Text.Length > 0)
						s.Append(" \"").Append(t.Text.Replace("\n", "\\n")).Append('"');
					if (t.Hint != null && t.Text.Length == 0)
						s.Append(" hint=\"").Append(t.Hint).Append('"');
					if (t.Error != null)
						s.Append(" error=\"").Append(t.Error).Append('"');
				}
				if (v is CompoundButton c)
					s.Append(c.Checked ? " [x]" : " [ ]");
				if (v is ProgressBar p && !(v is AbsSeekBar))
					s.Append(" progress");
				if (v is RatingBar r)
					s.Append($" rating={r.Rating:0.#}");
				if (v is ImageView { Picture: { } picture })
					s.Append(" image=\"").Append(picture.Scheme == "file" ? picture.Path : picture.ToString()).Append('"');
				if (!v.Enabled)
					s.Append(" disabled");
				o.AppendLine(s.ToString());
				depth++;
			}
			switch (v)
			{
				case AdapterView list:
					foreach (var h in list.HeaderViews)
						Print(o, h, depth);
					for (int i = 0; i < list.Rows.Count; i++)
					{
						o.AppendLine($"{new string(' ', depth * 2)}row {i}");
						Print(o, list.Rows[i], depth + 1);
					}
					foreach (var f in list.FooterViews)
						Print(o, f, depth);
					break;
				case RecyclerView recycler:
					for (int i = 0; i < recycler.Holders.Count; i++)
					{
						o.AppendLine($"{new string(' ', depth * 2)}row {i}");
						Print(o, recycler.Holders[i].ItemView, depth + 1);
					}
					break;
				case TabLayout tabs:
					for (int i = 0; i < tabs.TabCount; i++)
					{
						var tab = tabs.GetTabAt(i);
						o.AppendLine($"{new string(' ', depth * 2)}tab {i}" + (tab.Text != null ? $" \"{tab.Text}\"" : "") + (tab.IsSelected ? " [selected]" : ""));
						if (tab.CustomView != null)
							Print(o, tab.CustomView, depth + 1);
					}
					break;
				case ViewPager pager:
					if (pager.Adapter != null)
						o.AppendLine($"{new string(' ', depth * 2)}page {pager.CurrentItem} of {pager.Adapter.Count}");
					foreach (var child in pager.Children)
						Print(o, child, depth + 1);
					break;
				case ViewGroup group:
					foreach (var child in group.Children)
						Print(o, child, depth);
					break;
			}
		}
	}
}
