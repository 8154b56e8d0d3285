// Stand-in of Android's toasts and dialogs (Android.App and Android.Support.V7.App): shown ones are recorded for the host's screen printout and their buttons pressed by the host.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using DroidDevice;

namespace Android.Content
{
	public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

	public partial interface IDialogInterface
	{
		void Cancel();
		void Dismiss();
	}

	public partial interface IDialogInterfaceOnClickListener
	{
		void OnClick(IDialogInterface dialog, int which);
	}

	public partial interface IDialogInterfaceOnDismissListener : Android.Runtime.IJavaObject { void OnDismiss(IDialogInterface dialog); }
	public partial interface IDialogInterfaceOnCancelListener : Android.Runtime.IJavaObject { void OnCancel(IDialogInterface dialog); }

	public partial class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which) { Which = which; }
		public int Which { get; }
	}
}

namespace Android.Widget
{
	public partial class Toast
	{
		public Toast(Context context) { }

		public string Text { get; private set; }
		public ToastLength Duration { get; set; }
		public View View { get; set; }

		public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context) { Text = text, Duration = duration };
		public static Toast MakeText(Context context, Java.Lang.ICharSequence text, ToastLength duration) => MakeText(context, text?.ToString(), duration);
		public static Toast MakeText(Context context, int resId, ToastLength duration) => MakeText(context, context.Resources.GetString(resId), duration);
		public void SetText(string text) => Text = text;
		public void SetText(int resId) => Text = Device.Application.Resources.GetString(resId);
		/// <summary>
		/// The gravity and offsets are ignored in this stub, while Android uses them to place the
		/// toast on the screen.
		/// </summary>
		public void SetGravity(GravityFlags gravity, int xOffset, int yOffset) { }

		/// <summary>
		/// Duration is ignored here: the text is logged as an event and kept in Device.Toasts until
		/// Cancel removes it, while Android shows the toast on screen and hides it after its short
		/// or long time.
		/// </summary>
		public virtual void Show()
		{
			var text = Text ?? (View as TextView)?.Text ?? View?.Descendants().OfType<TextView>().FirstOrDefault()?.Text;
			Device.Event("toast: " + text);
			lock (Device.Toasts)
				Device.Toasts.Add(text);
		}

		public virtual void Cancel()
		{
			lock (Device.Toasts)
				Device.Toasts.Remove(Text);
		}
	}
}

namespace Android.App
{
	/// <summary>What an alert dialog shows: title, message, list items, custom views and up to three buttons.</summary>
	public sealed class AlertParams
	{
		public string Title, Message;
		public View CustomTitle, View;
		public string[] Items;
		public EventHandler<DialogClickEventArgs> ItemsHandler;
		public bool Cancelable = true;
		public readonly Dictionary<DialogButtonType, (string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons = new Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)>();
		public EventHandler CancelHandler, DismissHandler;

		internal static EventHandler<DialogClickEventArgs> Wrap(IDialogInterfaceOnClickListener l) => l == null ? null : (s, e) => l.OnClick((IDialogInterface)s, e.Which);
		internal static string Str(Java.Lang.ICharSequence s) => s?.ToString();
		internal static string Str(int resId) => Device.Application.Resources.GetString(resId);
	}

	public partial class Dialog
	{
		FrameLayout decor;
		Window window;
		bool created;

		public Dialog(Context context) { Context = context; }
		/// <summary>
		/// The theme resource is ignored in this stub, while Android styles the dialog with it.
		/// </summary>
		public Dialog(Context context, int themeResId) : this(context) { }
		/// <summary>
		/// The cancel handler is dropped in this stub, so it never runs on Cancel, while Android
		/// registers it as the dialog's cancel listener.
		/// </summary>
		protected Dialog(Context context, bool cancelable, EventHandler cancelHandler) : this(context) { Cancelable = cancelable; }

		public Context Context { get; }
		/// <summary>The activity the dialog belongs to: it goes when the activity goes.</summary>
		internal Activity Owner => Context as Activity ?? (Context as ContextWrapper)?.BaseContext as Activity;
		public bool IsShowing { get; private set; }
		public bool Cancelable { get; private set; } = true;
		public string Title { get; private set; }
		public Window Window => window ??= new DialogWindow(this);

		/// <summary>The dialog's views: its content, or for an alert its title, message, items and buttons.</summary>
		public FrameLayout Decor => decor ??= new FrameLayout(Context);

		public event EventHandler ShowEvent;
		public event EventHandler DismissEvent;
		public event EventHandler CancelEvent;

		public void SetCancelable(bool flag) => Cancelable = flag;
		/// <summary>
		/// Does nothing in this stub, which has no touches, while Android cancels the dialog on a
		/// touch outside its window when the flag is true.
		/// </summary>
		public void SetCanceledOnTouchOutside(bool cancel) { }
		public virtual void SetTitle(string title) => Title = title;
		public virtual void SetTitle(Java.Lang.ICharSequence title) => SetTitle(title?.ToString());
		public void SetTitle(int titleId) => SetTitle(Context.Resources.GetString(titleId));
		public void SetContentView(View view) { Decor.RemoveAllViews(); Decor.AddView(view); }
		public void SetContentView(int layoutResID) { Decor.RemoveAllViews(); LayoutInflater.From(Context).Inflate(layoutResID, Decor, true); }
		public View FindViewById(int id) => Decor.FindViewById(id);
		public T FindViewById<T>(int id) where T : View => Decor.FindViewById<T>(id);
		public void SetOnDismissListener(IDialogInterfaceOnDismissListener listener) => DismissEvent += (s, e) => listener.OnDismiss(this);
		public void SetOnCancelListener(IDialogInterfaceOnCancelListener listener) => CancelEvent += (s, e) => listener.OnCancel(this);

		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnStart() { }
		protected virtual void OnStop() { }
		internal virtual void Build() { }

		public virtual void Show()
		{
			if (!created)
			{
				created = true;
				Build();
				OnCreate(null);
			}
			if (IsShowing)
				return;
			IsShowing = true;
			lock (Device.Dialogs)
				Device.Dialogs.Add(this);
			Device.Event("dialog: " + Describe());
			OnStart();
			ShowEvent?.Invoke(this, EventArgs.Empty);
		}

		public virtual void Dismiss()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			lock (Device.Dialogs)
				Device.Dialogs.Remove(this);
			OnStop();
			DismissEvent?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Unlike Android, where Hide only makes the window invisible, leaves IsShowing true and
		/// fires no dismiss listener, this stub fully dismisses the dialog: it leaves
		/// Device.Dialogs and DismissEvent fires.
		/// </summary>
		public void Hide() => Dismiss();

		public virtual void Cancel()
		{
			CancelEvent?.Invoke(this, EventArgs.Empty);
			Dismiss();
		}

		/// <summary>The title, else the first text the dialog shows.</summary>
		public string Describe() => Title ?? Decor.Descendants().OfType<TextView>().Select(t => t.Text).FirstOrDefault(t => t.Length > 0) ?? GetType().Name;

		/// <summary>What the host may press in this dialog, numbered from 0: list items, then buttons.</summary>
		public virtual IReadOnlyList<(string Text, Action Press)> Choices => Array.Empty<(string, Action)>();

		sealed class DialogWindow : Window
		{
			readonly Dialog dialog;
			public DialogWindow(Dialog dialog) { this.dialog = dialog; }
			public override View DecorView => dialog.Decor;
		}
	}

	/// <summary>The shared part of both alert dialogs (Android.App and AppCompat).</summary>
	static class Alert
	{
		/// <summary>Lays the alert out as views with Android's ids, so message and buttons can be found as on a device.</summary>
		public static void Build(Dialog dialog, AlertParams p, Func<DialogButtonType, Button> button)
		{
			var context = dialog.Context;
			var layout = new LinearLayout(context) { Orientation = Orientation.Vertical };
			dialog.SetContentView(layout);
			if (p.CustomTitle != null)
				layout.AddView(p.CustomTitle);
			else if (p.Title != null)
				layout.AddView(new TextView(context) { Id = Android.Resource.Id.Title, Text = p.Title });
			if (p.Message != null)
				layout.AddView(new TextView(context) { Id = Android.Resource.Id.Message, Text = p.Message });
			// Items become plain TextViews in this stub, not Android's clickable list, so tapping
			// one does nothing; they can only be pressed through Choices.
			if (p.Items != null)
				for (int i = 0; i < p.Items.Length; i++)
					layout.AddView(new TextView(context) { Id = Android.Resource.Id.Text1, Text = p.Items[i] });
			if (p.View != null)
				layout.AddView(p.View);
			foreach (var type in new[] { DialogButtonType.Positive, DialogButtonType.Negative, DialogButtonType.Neutral })
				if (p.Buttons.ContainsKey(type))
					layout.AddView(button(type));
			dialog.SetCancelable(p.Cancelable);
			if (p.CancelHandler != null)
				dialog.CancelEvent += p.CancelHandler;
			if (p.DismissHandler != null)
				dialog.DismissEvent += p.DismissHandler;
		}

		public static Button NewButton(Dialog dialog, AlertParams p, DialogButtonType type)
		{
			var b = new Button(dialog.Context) { Id = type == DialogButtonType.Positive ? Android.Resource.Id.Button1 : type == DialogButtonType.Negative ? Android.Resource.Id.Button2 : Android.Resource.Id.Button3, Text = p.Buttons[type].Text };
			b.Click += (s, e) =>
			{
				p.Buttons[type].Handler?.Invoke(dialog, new DialogClickEventArgs((int)type));
				dialog.Dismiss();
			};
			return b;
		}

		public static IReadOnlyList<(string, Action)> Choices(Dialog dialog, AlertParams p, Func<DialogButtonType, Button> button)
		{
			var list = new List<(string, Action)>();
			for (int i = 0; i < (p.Items?.Length ?? 0); i++)
			{
				int which = i;
				list.Add((p.Items[i], () => { p.ItemsHandler?.Invoke(dialog, new DialogClickEventArgs(which)); dialog.Dismiss(); }));
			}
			foreach (var type in new[] { DialogButtonType.Positive, DialogButtonType.Negative, DialogButtonType.Neutral })
				if (p.Buttons.ContainsKey(type))
				{
					var b = button(type);
					list.Add((b.Text, () => b.PerformClick()));
				}
			return list;
		}
	}

	public partial class AlertDialog
	{
		internal AlertParams P = new AlertParams();
		readonly Dictionary<DialogButtonType, Button> buttons = new Dictionary<DialogButtonType, Button>();

		protected AlertDialog(Context context) : base(context) { }
		protected AlertDialog(Context context, int themeResId) : base(context) { }

		public override void SetTitle(string title) { base.SetTitle(title); P.Title = title; }
		public void SetMessage(string message) { P.Message = message; var m = FindViewById<TextView>(Android.Resource.Id.Message); if (m != null) m.Text = message; }
		public void SetMessage(Java.Lang.ICharSequence message) => SetMessage(message?.ToString());
		public void SetView(View view) => P.View = view;
		public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => P.Buttons[(DialogButtonType)whichButton] = (text, handler);
		public Button GetButton(int whichButton) => P.Buttons.ContainsKey((DialogButtonType)whichButton) ? Btn((DialogButtonType)whichButton) : null;
		Button Btn(DialogButtonType type) => buttons.TryGetValue(type, out var b) ? b : buttons[type] = Alert.NewButton(this, P, type);
		internal override void Build() => Alert.Build(this, P, Btn);
		public override IReadOnlyList<(string Text, Action Press)> Choices => Alert.Choices(this, P, Btn);

		public partial class Builder
		{
			readonly Context context;
			readonly AlertParams p = new AlertParams();

			public Builder(Context context) { this.context = context; }
			public Builder(Context context, int themeResId) : this(context) { }

			public Context Context => context;
			public Builder SetTitle(string title) { p.Title = title; return this; }
			public Builder SetTitle(Java.Lang.ICharSequence title) => SetTitle(AlertParams.Str(title));
			public Builder SetTitle(int titleId) => SetTitle(AlertParams.Str(titleId));
			public Builder SetCustomTitle(View view) { p.CustomTitle = view; return this; }
			public Builder SetMessage(string message) { p.Message = message; return this; }
			public Builder SetMessage(Java.Lang.ICharSequence message) => SetMessage(AlertParams.Str(message));
			public Builder SetMessage(int messageId) => SetMessage(AlertParams.Str(messageId));
			/// <summary>
			/// The icon is ignored in this stub, while Android shows it beside the title.
			/// </summary>
			public Builder SetIcon(int iconId) => this;
			public Builder SetIcon(Android.Graphics.Drawables.Drawable icon) => this;
			public Builder SetView(View view) { p.View = view; return this; }
			public Builder SetView(int layoutResId) => SetView(LayoutInflater.From(context).Inflate(layoutResId, null));
			public Builder SetCancelable(bool cancelable) { p.Cancelable = cancelable; return this; }
			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { p.Buttons[DialogButtonType.Positive] = (text, handler); return this; }
			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { p.Buttons[DialogButtonType.Negative] = (text, handler); return this; }
			public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { p.Buttons[DialogButtonType.Neutral] = (text, handler); return this; }
			public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(AlertParams.Str(textId), handler);
			public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(AlertParams.Str(textId), handler);
			public Builder SetNeutralButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNeutralButton(AlertParams.Str(textId), handler);
			public Builder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener) => SetPositiveButton(text, AlertParams.Wrap(listener));
			public Builder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener) => SetNegativeButton(text, AlertParams.Wrap(listener));
			public Builder SetNeutralButton(string text, IDialogInterfaceOnClickListener listener) => SetNeutralButton(text, AlertParams.Wrap(listener));
			public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { p.Items = items; p.ItemsHandler = handler; return this; }
			public Builder SetItems(int itemsId, EventHandler<DialogClickEventArgs> handler) => SetItems(context.Resources.GetStringArray(itemsId), handler);
			public Builder SetOnCancelListener(IDialogInterfaceOnCancelListener listener) { p.CancelHandler = (s, e) => listener.OnCancel((IDialogInterface)s); return this; }
			public Builder SetOnDismissListener(IDialogInterfaceOnDismissListener listener) { p.DismissHandler = (s, e) => listener.OnDismiss((IDialogInterface)s); return this; }

			public AlertDialog Create()
			{
				var d = new AlertDialog(context) { P = p };
				d.SetTitle(p.Title);
				d.SetCancelable(p.Cancelable);
				return d;
			}

			public AlertDialog Show()
			{
				var d = Create();
				d.Show();
				return d;
			}
		}
	}

	public partial class ProgressDialog
	{
		public ProgressDialog(Context context) : base(context) { }
		public ProgressDialog(Context context, int theme) : base(context) { }

		public bool Indeterminate { get; set; } = true;
		public int Max { get; set; } = 100;
		public int Progress { get; set; }
		/// <summary>
		/// The style is ignored in this stub, which draws no spinner or bar, while Android switches
		/// between the two with it.
		/// </summary>
		public void SetProgressStyle(ProgressDialogStyle style) { }

		public static ProgressDialog Show(Context context, string title, string message) => Show(context, title, message, true, false);
		public static ProgressDialog Show(Context context, string title, string message, bool indeterminate) => Show(context, title, message, indeterminate, false);

		public static ProgressDialog Show(Context context, string title, string message, bool indeterminate, bool cancelable)
		{
			var d = new ProgressDialog(context) { Indeterminate = indeterminate };
			d.SetTitle(title);
			d.SetMessage(message);
			d.SetCancelable(cancelable);
			d.Show();
			return d;
		}
	}

	public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }
}

namespace Android.Support.V7.App
{
	public partial class AppCompatDialog
	{
		public AppCompatDialog(Context context) : base(context) { }
		public AppCompatDialog(Context context, int theme) : base(context) { }
	}

	public partial class AlertDialog
	{
		internal Android.App.AlertParams P = new Android.App.AlertParams();
		readonly Dictionary<DialogButtonType, Button> buttons = new Dictionary<DialogButtonType, Button>();

		protected AlertDialog(Context context) : base(context) { }
		protected AlertDialog(Context context, int themeResId) : base(context) { }

		public override void SetTitle(string title) { base.SetTitle(title); P.Title = title; }
		public void SetMessage(string message) { P.Message = message; var m = FindViewById<TextView>(Android.Resource.Id.Message); if (m != null) m.Text = message; }
		public void SetMessage(Java.Lang.ICharSequence message) => SetMessage(message?.ToString());
		public void SetView(View view) => P.View = view;
		public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => P.Buttons[(DialogButtonType)whichButton] = (text, handler);
		public Button GetButton(int whichButton) => P.Buttons.ContainsKey((DialogButtonType)whichButton) ? Btn((DialogButtonType)whichButton) : null;
		Button Btn(DialogButtonType type) => buttons.TryGetValue(type, out var b) ? b : buttons[type] = Android.App.Alert.NewButton(this, P, type);
		internal override void Build() => Android.App.Alert.Build(this, P, Btn);
		public override IReadOnlyList<(string Text, Action Press)> Choices => Android.App.Alert.Choices(this, P, Btn);

		public partial class Builder
		{
			readonly Context context;
			readonly Android.App.AlertParams p = new Android.App.AlertParams();

			public Builder(Context context) { this.context = context; }
			public Builder(Context context, int themeResId) : this(context) { }

			public Context Context => context;
			public Builder SetTitle(string title) { p.Title = title; return this; }
			public Builder SetTitle(Java.Lang.ICharSequence title) => SetTitle(Android.App.AlertParams.Str(title));
			public Builder SetTitle(int titleId) => SetTitle(Android.App.AlertParams.Str(titleId));
			public Builder SetCustomTitle(View view) { p.CustomTitle = view; return this; }
			public Builder SetMessage(string message) { p.Message = message; return this; }
			public Builder SetMessage(Java.Lang.ICharSequence message) => SetMessage(Android.App.AlertParams.Str(message));
			public Builder SetMessage(int messageId) => SetMessage(Android.App.AlertParams.Str(messageId));
			/// <summary>
			/// The icon is ignored in this stub, while AppCompat shows it beside the title.
			/// </summary>
			public Builder SetIcon(int iconId) => this;
			public Builder SetIcon(Android.Graphics.Drawables.Drawable icon) => this;
			public Builder SetView(View view) { p.View = view; return this; }
			public Builder SetView(int layoutResId) => SetView(LayoutInflater.From(context).Inflate(layoutResId, null));
			public Builder SetCancelable(bool cancelable) { p.Cancelable = cancelable; return this; }
			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { p.Buttons[DialogButtonType.Positive] = (text, handler); return this; }
			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { p.Buttons[DialogButtonType.Negative] = (text, handler); return this; }
			public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { p.Buttons[DialogButtonType.Neutral] = (text, handler); return this; }
			public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(Android.App.AlertParams.Str(textId), handler);
			public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(Android.App.AlertParams.Str(textId), handler);
			public Builder SetNeutralButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNeutralButton(Android.App.AlertParams.Str(textId), handler);
			public Builder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener) => SetPositiveButton(text, Android.App.AlertParams.Wrap(listener));
			public Builder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener) => SetNegativeButton(text, Android.App.AlertParams.Wrap(listener));
			public Builder SetNeutralButton(string text, IDialogInterfaceOnClickListener listener) => SetNeutralButton(text, Android.App.AlertParams.Wrap(listener));
			public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { p.Items = items; p.ItemsHandler = handler; return this; }
			public Builder SetItems(int itemsId, EventHandler<DialogClickEventArgs> handler) => SetItems(context.Resources.GetStringArray(itemsId), handler);
			public Builder SetOnCancelListener(IDialogInterfaceOnCancelListener listener) { p.CancelHandler = (s, e) => listener.OnCancel((IDialogInterface)s); return this; }
			public Builder SetOnDismissListener(IDialogInterfaceOnDismissListener listener) { p.DismissHandler = (s, e) => listener.OnDismiss((IDialogInterface)s); return this; }

			public AlertDialog Create()
			{
				var d = new AlertDialog(context) { P = p };
				d.SetTitle(p.Title);
				d.SetCancelable(p.Cancelable);
				return d;
			}

			public AlertDialog Show()
			{
				var d = Create();
				d.Show();
				return d;
			}
		}
	}
}
