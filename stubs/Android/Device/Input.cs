// Stand-in of Android's input: key and touch events, the soft keyboard, text watchers and adapter data observers.
using System;
using Android.Runtime;

namespace Android.Util
{
	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }
}

namespace Android.Views
{
	public enum Keycode { Back = 4, Enter = 66, Del = 67 }
	public enum KeyEventActions { Down = 0, Up = 1, Multiple = 2 }
	[Flags]
	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4, Mask = 255 }

	public partial class KeyEvent
	{
		public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
		public KeyEventActions Action { get; }
		public Keycode KeyCode { get; }
	}

	public sealed partial class MotionEvent
	{
		float x, y;

		MotionEvent() { }
		/// <summary>
		/// downTime, eventTime and metaState are ignored in this stub; Android stores them in the
		/// event.
		/// </summary>
		public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent { Action = action, x = x, y = y };

		public MotionEventActions Action { get; private set; }
		public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;
		public float GetX() => x;
		public float GetY() => y;
		/// <summary>
		/// Raw coordinates equal the view-relative ones in this stub, unlike Android, where the raw
		/// ones are on the screen.
		/// </summary>
		public float RawX => x;
		public float RawY => y;
		/// <summary>
		/// Does nothing in this stub; Android returns the event to its pool.
		/// </summary>
		public void Recycle() { }
	}
}

namespace Android.Views.InputMethods
{
	public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }
	[Flags]
	public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
	[Flags]
	public enum ShowFlags { Implicit = 1, Forced = 2 }

	/// <summary>The soft keyboard: there is none on the host, so showing and hiding only answer.</summary>
	public sealed partial class InputMethodManager : Java.Lang.Object
	{
		public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) => true;
		public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags, Android.OS.ResultReceiver resultReceiver) => false;
		public bool ShowSoftInput(View view, ShowFlags flags) => true;
		public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) { }
		/// <summary>
		/// Fixed at false in this stub; Android reports whether any view is active in the input
		/// method.
		/// </summary>
		public bool IsActive => false;
	}
}

namespace Android.Text
{
	public partial interface ITextWatcher : IJavaObject
	{
		void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
		void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
		void AfterTextChanged(IEditable s);
	}

	public partial interface IEditable : Java.Lang.ICharSequence { int Length(); }

	/// <summary>The text of a field as its watchers get it after a change.</summary>
	sealed class Editable : Java.Lang.Object, IEditable
	{
		readonly string text;
		public Editable(string text) { this.text = text; }
		public int Length() => text.Length;
		public override string ToString() => text;
	}

	[Flags]
	public enum InputTypes { Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4, TextVariationEmailAddress = 32, TextVariationPassword = 128, TextFlagCapSentences = 16384, TextFlagMultiLine = 131072, NumberVariationPassword = 16 }

	public partial interface IInputFilter : IJavaObject { }

	/// <summary>Keeps a field's text to at most Max characters.</summary>
	public partial class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
	{
		public InputFilterLengthFilter(int max) { Max = max; }
		public int Max { get; }
	}

	public partial class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs(string text, int start, int beforeCount, int afterCount) { Text = text ?? ""; Start = start; BeforeCount = beforeCount; AfterCount = afterCount; }
		public System.Collections.Generic.IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public partial class AfterTextChangedEventArgs : EventArgs
	{
		public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
		public IEditable Editable { get; }
	}
}

namespace Android.Database
{
	public abstract partial class DataSetObserver : Java.Lang.Object
	{
		public virtual void OnChanged() { }
		public virtual void OnInvalidated() { }
	}
}
