// Stand-in of Android.Widget: text, buttons, images, layouts and adapter views (rows built through their adapters) that keep their state and fire their listeners.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using DroidDevice;

namespace Android.Widget
{
	/// <summary>
	/// Widgets keep their values in fields and raise their events when those values are set from
	/// code, with no drawing. Setting TextView text runs the length filters, then the before, on
	/// and after change callbacks in that order. A CompoundButton's check change reaches a parent
	/// RadioGroup, which unchecks the other buttons. Adapter views build all their rows from the
	/// adapter on the first read of Rows, and drop them when a registered observer reports a data
	/// change.
	/// </summary>
	public enum Orientation { Horizontal = 0, Vertical = 1 }
	public enum ToastLength { Short = 0, Long = 1 }
	public enum ScrollState { Idle = 0, TouchScroll = 1, Fling = 2 }

	public partial class TextView
	{
		public TextView(Context context) : base(context) { }
		public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		string text = "";
		Java.Lang.ICharSequence formatted;
		readonly List<ITextWatcher> watchers = new List<ITextWatcher>();

		public virtual string Text { get => text; set => Change(value ?? "", null); }
		public virtual Java.Lang.ICharSequence TextFormatted { get => formatted ?? new Java.Lang.String(text); set => Change(value?.ToString() ?? "", value); }

		/// <summary>A new text tells the text watchers and TextChanged handlers, as typing does.</summary>
		void Change(string after, Java.Lang.ICharSequence afterFormatted)
		{
			foreach (var max in Filters.OfType<InputFilterLengthFilter>())
				if (after.Length > max.Max)
					(after, afterFormatted) = (after.Substring(0, max.Max), null);
			var before = text;
			Java.Lang.ICharSequence Seq(string s) => new Java.Lang.String(s);
			foreach (var w in watchers.ToList())
				w.BeforeTextChanged(Seq(before), 0, before.Length, after.Length);
			BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(before, 0, before.Length, after.Length));
			text = after;
			formatted = afterFormatted;
			foreach (var w in watchers.ToList())
				w.OnTextChanged(Seq(after), 0, before.Length, after.Length);
			TextChanged?.Invoke(this, new TextChangedEventArgs(after, 0, before.Length, after.Length));
			if (watchers.Count == 0 && AfterTextChanged == null)
				return;
			var editable = new Editable(after);
			foreach (var w in watchers.ToList())
				w.AfterTextChanged(editable);
			AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(editable));
		}

		public void SetText(string text, BufferType type) => Text = text;
		public void SetText(Java.Lang.ICharSequence text, BufferType type) => TextFormatted = text;
		public void Append(string text) => Text += text;
		public int Length() => Text.Length;
		public virtual string Hint { get; set; }
		public virtual string Error { get; set; }
		public Android.Graphics.Typeface Typeface { get; set; }
		/// <summary>
		/// The style argument is ignored, while Android applies it, faking bold or italic when the
		/// typeface lacks that style.
		/// </summary>
		public virtual void SetTypeface(Android.Graphics.Typeface tf, [GeneratedEnum] Android.Graphics.TypefaceStyle style) => Typeface = tf;
		public virtual float TextSize { get; set; } = 14;
		/// <summary>
		/// The unit is ignored and the raw number stored, unlike Android, whose TextSize reports
		/// pixels after converting.
		/// </summary>
		public virtual void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
		public virtual InputTypes InputType { get; set; }
		public virtual void SetFilters(IInputFilter[] filters) => Filters = filters;
		public IInputFilter[] Filters { get; private set; } = new IInputFilter[0];
		/// <summary>
		/// Text and hint colours are dropped, and the line-count setters below do nothing.
		/// </summary>
		public virtual void SetTextColor(Android.Graphics.Color color) { }
		public virtual void SetHintTextColor(Android.Graphics.Color color) { }
		public virtual GravityFlags Gravity { get; set; }
		public virtual void SetSingleLine(bool singleLine) { }
		public virtual void SetMinLines(int minLines) { }
		public Android.Text.TextUtils.TruncateAt Ellipsize { get; set; }
		public float LineSpacingExtra { get; private set; }
		public float LineSpacingMultiplier { get; private set; } = 1;
		public void SetLineSpacing(float add, float mult) { LineSpacingExtra = add; LineSpacingMultiplier = mult; }
		public bool LinksClickable { get; set; }
		public Android.Views.InputMethods.ImeAction ImeOptions { get; set; }
		public virtual void SetMaxLines(int maxLines) { }
		public virtual void SetLines(int lines) { }

		public void AddTextChangedListener(ITextWatcher watcher) => watchers.Add(watcher);
		public void RemoveTextChangedListener(ITextWatcher watcher) => watchers.Remove(watcher);
		public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
		public event EventHandler<EditorActionEventArgs> EditorAction;

		/// <summary>The keyboard's action key (done, send ...).</summary>
		public bool OnEditorAction(Android.Views.InputMethods.ImeAction action)
		{
			var e = new EditorActionEventArgs(true, action, null);
			EditorAction?.Invoke(this, e);
			return EditorAction != null && e.Handled;
		}

		public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

		public partial class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs(bool handled, Android.Views.InputMethods.ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
			public bool Handled { get; set; }
			public Android.Views.InputMethods.ImeAction ActionId { get; }
			public KeyEvent Event { get; }
		}
	}

	public partial class EditText
	{
		public EditText(Context context) : base(context) { }
		public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

	}

	public partial class Button
	{
		public Button(Context context) : base(context) { }
		public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	public abstract partial class CompoundButton
	{
		bool isChecked;

		protected CompoundButton(Context context) : base(context) { }
		protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected CompoundButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public virtual bool Checked
		{
			get => isChecked;
			set
			{
				if (isChecked == value)
					return;
				isChecked = value;
				CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
				(parent as RadioGroup)?.ChildChecked(this);
			}
		}

		public virtual void Toggle() => Checked = !Checked;
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public override bool PerformClick()
		{
			Toggle();
			return base.PerformClick();
		}

		public partial class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}
	}

	public partial class CheckBox
	{
		public CheckBox(Context context) : base(context) { }
		public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public partial class RadioButton
	{
		public RadioButton(Context context) : base(context) { }
		public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public override void Toggle() { if (!Checked) Checked = true; }
	}

	public partial class ImageView
	{
		public ImageView(Context context) : base(context) { }
		public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		/// <summary>The image shown: a placeholder drawable (nothing is drawn).</summary>
		public Android.Graphics.Drawables.Drawable Drawable { get; private set; }
		/// <summary>The address of the picture shown (a file or a URL), for the host's printout; null when it came from elsewhere.</summary>
		public Android.Net.Uri Picture { get; private set; }
		public virtual void SetImageResource(int resId) => (Drawable, Picture) = (Resources.GetDrawable(resId), null);
		public virtual void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable) => (Drawable, Picture) = (drawable, null);
		public virtual void SetImageBitmap(Android.Graphics.Bitmap bm) => (Drawable, Picture) = (bm == null ? null : Device.Placeholder(0), null);
		public virtual void SetImageURI(Android.Net.Uri uri) => (Drawable, Picture) = (uri == null ? null : Device.Placeholder(0), uri);
		/// <summary>
		/// The colour filter is dropped, while Android tints the drawn image.
		/// </summary>
		public virtual void SetColorFilter(Android.Graphics.Color color) { }
	}

	public partial class ImageButton
	{
		public ImageButton(Context context) : base(context) { }
		public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public partial class LinearLayout
	{
		public LinearLayout(Context context) : base(context) { }
		public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public Orientation Orientation { get; set; }
		public GravityFlags Gravity { get; set; }
		public void SetGravity(GravityFlags gravity) => Gravity = gravity;

		public new partial class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
			public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
			public float Weight { get; set; }
			public GravityFlags Gravity { get; set; }
		}
	}

	public partial class RelativeLayout
	{
		public RelativeLayout(Context context) : base(context) { }
		public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public new partial class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
			readonly Dictionary<LayoutRules, int> rules = new Dictionary<LayoutRules, int>();
			public bool AlignWithParent { get; set; }
			public void AddRule(LayoutRules verb) => rules[verb] = -1;
			public void AddRule(LayoutRules verb, int subject) => rules[verb] = subject;
			public int[] GetRules() => Enumerable.Range(0, 22).Select(i => rules.TryGetValue((LayoutRules)i, out var v) ? v : 0).ToArray();
		}
	}

	public enum LayoutRules { LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignBaseline = 4, AlignLeft = 5, AlignTop = 6, AlignRight = 7, AlignBottom = 8, AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15, StartOf = 16, EndOf = 17, AlignStart = 18, AlignEnd = 19, AlignParentStart = 20, AlignParentEnd = 21 }

	public partial class FrameLayout
	{
		public new partial class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }
			public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
			public GravityFlags Gravity { get; set; }
		}
	}

	public partial class ScrollView
	{
		public ScrollView(Context context) : base(context) { }
		public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public partial class HorizontalScrollView
	{
		public HorizontalScrollView(Context context) : base(context) { }
		public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public HorizontalScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		protected HorizontalScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	public partial class AbsoluteLayout
	{
		public AbsoluteLayout(Context context) : base(context) { }
		public AbsoluteLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public partial class TableLayout : LinearLayout
	{
		public TableLayout(Context context) : base(context) { }
		public TableLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public new partial class LayoutParams : LinearLayout.LayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
		}
	}

	public partial class ProgressBar
	{
		public ProgressBar(Context context) : base(context) { }
		public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		protected ProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		/// <summary>
		/// Progress is stored as given, not clamped to 0..Max as Android does.
		/// </summary>
		public virtual int Progress { get; set; }
		public virtual int Max { get; set; } = 100;
		public Android.Graphics.Drawables.Drawable ProgressDrawable { get; set; } = Device.Placeholder(0);
		public Android.Graphics.Drawables.Drawable IndeterminateDrawable { get; set; } = Device.Placeholder(0);
	}

	public abstract partial class AbsSeekBar
	{
		protected AbsSeekBar(Context context) : base(context) { }
		protected AbsSeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public partial class SeekBar
	{
		public SeekBar(Context context) : base(context) { }
		public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
		public Android.Graphics.Drawables.Drawable Thumb { get; set; } = Device.Placeholder(0);

		public override int Progress
		{
			get => base.Progress;
			// Fires ProgressChanged on every set, even when the value is unchanged. Android fires
			// only when the clamped progress changes.
			set { base.Progress = value; ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, value, false)); }
		}

		public partial class ProgressChangedEventArgs : EventArgs
		{
			public ProgressChangedEventArgs(SeekBar seekBar, int progress, bool fromUser) { SeekBar = seekBar; Progress = progress; FromUser = fromUser; }
			public SeekBar SeekBar { get; }
			public int Progress { get; }
			public bool FromUser { get; }
		}
	}

	public partial class RatingBar : AbsSeekBar
	{
		public RatingBar(Context context) : base(context) { }
		public RatingBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public virtual float Rating { get; set; }
	}

	public sealed partial class Space
	{
		public Space(Context context) : base(context) { }
		public Space(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public partial class DatePicker
	{
		public DatePicker(Context context) : base(context) { }
		public DatePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public DateTime DateTime { get; set; } = DateTime.Today;
		public long MinDate { get; set; }
		public long MaxDate { get; set; }
	}

	/// <summary>A group whose radio buttons check one at a time.</summary>
	public partial class RadioGroup : LinearLayout
	{
		public RadioGroup(Context context) : base(context) { }
		public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public int CheckedRadioButtonId { get; private set; } = NoId;
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public void Check(int id)
		{
			if (id != NoId)
				(FindViewById(id) as CompoundButton)?.SetChecked(true);
			else
				ClearCheck();
		}

		public void ClearCheck()
		{
			foreach (var b in Children.OfType<CompoundButton>())
				b.SetChecked(false);
			Changed(NoId);
		}

		internal void ChildChecked(CompoundButton button)
		{
			if (!button.Checked)
				return;
			foreach (var other in Children.OfType<CompoundButton>().Where(b => b != button))
				other.SetChecked(false);
			Changed(button.Id);
		}

		void Changed(int id)
		{
			if (id == CheckedRadioButtonId)
				return;
			CheckedRadioButtonId = id;
			CheckedChange?.Invoke(this, new CheckedChangeEventArgs(id));
		}

		public partial class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs(int checkedId) { CheckedId = checkedId; }
			public int CheckedId { get; }
		}
	}

	public abstract partial class CompoundButton
	{
		internal void SetChecked(bool value) => Checked = value;
	}

	public partial interface IAdapter
	{
		int Count { get; }
		Java.Lang.Object GetItem(int position);
		long GetItemId(int position);
		View GetView(int position, View convertView, ViewGroup parent);
		void RegisterDataSetObserver(Android.Database.DataSetObserver observer);
		void UnregisterDataSetObserver(Android.Database.DataSetObserver observer);
	}

	public abstract partial class BaseAdapter
	{
		readonly List<Android.Database.DataSetObserver> observers = new List<Android.Database.DataSetObserver>();

		protected BaseAdapter() { }
		protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem(int position);
		public abstract long GetItemId(int position);
		public abstract View GetView(int position, View convertView, ViewGroup parent);
		public virtual bool HasStableIds => false;
		public virtual int ViewTypeCount => 1;
		public virtual int GetItemViewType(int position) => 0;
		public virtual bool IsEnabled(int position) => true;
		public virtual bool AreAllItemsEnabled() => true;
		public virtual bool IsEmpty => Count == 0;
		public void RegisterDataSetObserver(Android.Database.DataSetObserver observer) => observers.Add(observer);
		public void UnregisterDataSetObserver(Android.Database.DataSetObserver observer) => observers.Remove(observer);
		public virtual void NotifyDataSetChanged() { foreach (var o in observers.ToList()) o.OnChanged(); }
		public virtual void NotifyDataSetInvalidated() { foreach (var o in observers.ToList()) o.OnInvalidated(); }
	}

	public abstract partial class BaseAdapter<T>
	{
		protected BaseAdapter() { }
		public abstract T this[int position] { get; }
		public override Java.Lang.Object GetItem(int position) => this[position] as Java.Lang.Object;
	}

	/// <summary>A view whose rows come from an adapter; the rows are built when first looked at and again after the data changes.</summary>
	public abstract partial class AdapterView
	{
		protected AdapterView(Context context) : base(context) { }
		protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected AdapterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		List<View> rows;
		View emptyView;
		internal readonly List<View> Headers = new List<View>(), Footers = new List<View>();
		public IReadOnlyList<View> HeaderViews => Headers;
		public IReadOnlyList<View> FooterViews => Footers;

		internal abstract IAdapter RawAdapter { get; }
		public IOnItemClickListener OnItemClickListener { get; set; }
		public event EventHandler<ItemClickEventArgs> ItemClick;
		public int Count => Headers.Count + (RawAdapter?.Count ?? 0) + Footers.Count;
		/// <summary>
		/// Always 0, unlike Android, where it follows the scroll; SetSelection below only records
		/// the position.
		/// </summary>
		public int FirstVisiblePosition => 0;
		public int SelectedItemPosition { get; private set; } = -1;
		public virtual void SetSelection(int position) => SelectedItemPosition = position;

		/// <summary>Shown instead of the list while the adapter has no rows.</summary>
		public View EmptyView
		{
			get => emptyView;
			set { emptyView = value; UpdateEmptyView(); }
		}

		void UpdateEmptyView()
		{
			if (emptyView == null)
				return;
			bool empty = RawAdapter == null || RawAdapter.Count == 0;
			emptyView.Visibility = empty ? ViewStates.Visible : ViewStates.Gone;
			base.Visibility = empty ? ViewStates.Gone : ViewStates.Visible;
		}

		internal void DataChanged()
		{
			rows = null;
			UpdateEmptyView();
		}

		/// <summary>The rows that the adapter makes, one a position.</summary>
		public IReadOnlyList<View> Rows
		{
			get
			{
				if (rows == null)
				{
					var adapter = RawAdapter;
					var built = new List<View>();
					rows = built;
					for (int i = 0; i < (adapter?.Count ?? 0); i++)
					{
						// Every row is built at once with no convertView, unlike Android, which
						// builds only the visible rows and passes recycled views.
						var row = adapter.GetView(i, null, this);
						if (row.parent is ViewGroup p)
							p.RemoveView(row);
						row.parent = this;
						built.Add(row);
					}
				}
				return rows;
			}
		}

		public override IEnumerable<View> Children => base.Children.Concat(Headers).Concat(Rows).Concat(Footers);

		/// <summary>A tap on row N of the adapter: the item click listener gets the list position (headers counted).</summary>
		public virtual bool PerformItemClick(View view, int position, long id)
		{
			var handled = OnItemClickListener != null || ItemClick != null;
			OnItemClickListener?.OnItemClick(this, view, position, id);
			ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
			return handled;
		}

		public void ClickRow(int row)
		{
			var view = Rows[row];
			PerformItemClick(view, row + Headers.Count, RawAdapter.GetItemId(row));
		}

		public partial interface IOnItemClickListener : IJavaObject { void OnItemClick(AdapterView parent, View view, int position, long id); }

		public partial class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		sealed class Observer : Android.Database.DataSetObserver
		{
			readonly AdapterView view;
			public Observer(AdapterView view) { this.view = view; }
			public override void OnChanged() => view.DataChanged();
			public override void OnInvalidated() => view.DataChanged();
		}

		internal Android.Database.DataSetObserver NewObserver() => new Observer(this);
	}

	public abstract partial class AdapterView<T>
	{
		protected AdapterView(Context context) : base(context) { }
		protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected AdapterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		T adapter;
		Android.Database.DataSetObserver observer;

		internal override IAdapter RawAdapter => adapter;

		public virtual T Adapter
		{
			get => adapter;
			set
			{
				if (adapter != null && observer != null)
					adapter.UnregisterDataSetObserver(observer);
				adapter = value;
				observer ??= NewObserver();
				adapter?.RegisterDataSetObserver(observer);
				DataChanged();
			}
		}
	}

	public abstract partial class AbsListView
	{
		protected AbsListView(Context context) : base(context) { }
		protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected AbsListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		protected AbsListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		/// <summary>
		/// The scroll listener is dropped, so its callbacks never run, while Android calls them
		/// when the listener is set and as the list scrolls.
		/// </summary>
		public void SetOnScrollListener(IOnScrollListener l) { }
		public virtual void SmoothScrollToPosition(int position) => SetSelection(position);
		public virtual void SmoothScrollToPositionFromTop(int position, int offset, int duration) => SetSelection(position);
		public virtual void SmoothScrollToPositionFromTop(int position, int offset) => SetSelection(position);
		/// <summary>
		/// Does nothing here, while Android scrolls by the distance.
		/// </summary>
		public virtual void SmoothScrollBy(int distance, int duration) { }

		public partial interface IOnScrollListener : IJavaObject
		{
			void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
			void OnScrollStateChanged(AbsListView view, [GeneratedEnum] ScrollState scrollState);
		}
	}

	public partial class ListView
	{
		public ListView(Context context) : base(context) { }
		public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public ListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		protected ListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public void AddHeaderView(View v) => Attach(Headers, v);
		public void AddFooterView(View v) => Attach(Footers, v);
		public bool RemoveHeaderView(View v) => Detach(Headers, v);
		public bool RemoveFooterView(View v) => Detach(Footers, v);

		void Attach(List<View> list, View v)
		{
			list.Add(v);
			v.parent = this;
		}

		bool Detach(List<View> list, View v)
		{
			v.parent = null;
			return list.Remove(v);
		}
	}

	public partial class GridView
	{
		public GridView(Context context) : base(context) { }
		public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}
}

namespace Android.Webkit
{
	public partial class WebView
	{
		public WebView(Context context) : base(context) { }
		public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		/// <summary>
		/// OnPause, OnResume and Destroy do nothing here.
		/// </summary>
		public void OnPause() { }
		public void OnResume() { }
		public void Destroy() { }
	}
}
