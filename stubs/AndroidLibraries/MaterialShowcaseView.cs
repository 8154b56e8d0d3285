// Stand-in of the MaterialShowcaseView binding (uk.co.deanwild.materialshowcaseview): a tutorial step laid over the activity (its text in tv_content, its dismiss button in tv_dismiss), and a sequence that shows its steps one after another, once per id when single use.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DroidDevice;
using uk.co.deanwild.materialshowcaseview.shape;
using uk.co.deanwild.materialshowcaseview.target;

namespace uk.co.deanwild.materialshowcaseview
{
	public partial class MaterialShowcaseView : FrameLayout
	{
		/// <summary>Called when a step's dismiss button is pressed.</summary>
		public static Action OnDismissButtonClicked;
		/// <summary>True once a dismiss button that hides all steps was pressed, until the next sequence starts.</summary>
		public static bool IsAllStepsHidden;

		/// <summary>
		/// A Builder configures one step, and Show posts it after the step's delay, then lays a
		/// text view (tv_content) and an optional dismiss view (tv_dismiss) over the activity. Hide
		/// removes the step and calls Dismissed. The sequence uses Dismissed to move on to the next
		/// item, saving the reached index under "status_" plus the id, and -1 once every item is
		/// done. Only text views are added, with no dimmed mask or hole around the target, unlike
		/// the library, which draws them.
		/// </summary>
		readonly Activity activity;
		bool dismissOnTouch, dismissHidesAll, rectangle, fullWidth;
		string dismissText;
		long delay;
		internal Action<MaterialShowcaseView> Dismissed;

		MaterialShowcaseView(Activity activity) : base(activity)
		{
			this.activity = activity;
			Click += (s, e) => { if (dismissOnTouch) Hide(); };
		}

		public ITarget Target { get; private set; }
		public IShape Shape { get; private set; }
		public int ShapePadding { get; private set; }
		public string ContentText { get; private set; }
		public GravityFlags ContentTextGravity { get; private set; }
		public bool IsShowing => Parent != null;

		/// <summary>Lays the step over the activity after its delay, then tells onShown.</summary>
		internal void Show(Action onShown)
		{
			PostOn(() =>
			{
				RemoveAllViews();
				AddView(new TextView(activity) { Id = ResourceTable.IdOf("id", "tv_content", true), Text = ContentText ?? "", Gravity = ContentTextGravity });
				if (dismissText != null)
				{
					var button = new TextView(activity) { Id = ResourceTable.IdOf("id", "tv_dismiss", true), Text = dismissText };
					button.Click += (s, e) =>
					{
						if (dismissHidesAll)
							IsAllStepsHidden = true;
						OnDismissButtonClicked?.Invoke();
						Hide();
					};
					AddView(button);
				}
				activity.AddContentView(this, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
				onShown();
			});
		}

		void PostOn(Action action) => new Android.OS.Handler().PostDelayed(action, delay);

		public void Hide()
		{
			if (!IsShowing)
				return;
			(Parent as ViewGroup).RemoveView(this);
			Dismissed?.Invoke(this);
		}

		public partial class Builder : Java.Lang.Object
		{
			readonly MaterialShowcaseView view;

			public Builder(Activity activity) { view = new MaterialShowcaseView(activity); }

			public Builder SetTarget(View target) { view.Target = target == null ? null : new ViewTarget(target); return this; }
			public Builder SetTarget(Rect target) { view.Target = new RectTarget(target); return this; }
			public Builder SetDismissOnTouch(bool dismissOnTouch) { view.dismissOnTouch = dismissOnTouch; return this; }
			public Builder SetContentText(string text) { view.ContentText = text; return this; }
			public Builder SetContentTextGravity(GravityFlags gravity) { view.ContentTextGravity = gravity; return this; }
			public Builder SetShape(IShape shape) { view.Shape = shape; return this; }
			public Builder WithRectangleShape(bool fullWidth) { view.rectangle = true; view.fullWidth = fullWidth; return this; }
			public Builder SetShapePadding(int padding) { view.ShapePadding = padding; return this; }
			public Builder SetDelay(int delayMillis) { view.delay = delayMillis; return this; }
			public Builder SetDismissText(string text) { view.dismissText = text; return this; }
			public Builder SetDismissButtonMakesHideAction(bool hidesAll) { view.dismissHidesAll = hidesAll; return this; }

			public MaterialShowcaseView Build()
			{
				if (view.rectangle)
					view.Shape = new RectangleShape(view.Target?.Bounds ?? new Rect(), view.fullWidth);
				return view;
			}
		}

		sealed class RectTarget : Java.Lang.Object, ITarget
		{
			public RectTarget(Rect bounds) { Bounds = bounds; }
			public Rect Bounds { get; }
		}
	}

	/// <summary>Shows its steps in the order they were added; with SingleUse the step reached is kept in the preferences, and a finished sequence never shows again.</summary>
	public partial class MaterialShowcaseSequence : Java.Lang.Object
	{
		const int Finished = -1;
		readonly Activity activity;
		readonly List<MaterialShowcaseView> items = new List<MaterialShowcaseView>();
		string singleUseId;
		int position;

		public MaterialShowcaseSequence(Activity activity) { this.activity = activity; }

		public IOnSequenceItemShownListener OnItemShownListener { get; set; }
		public IOnSequenceItemDismissedListener OnItemDismissedListener { get; set; }

		public MaterialShowcaseSequence AddSequenceItem(MaterialShowcaseView item)
		{
			items.Add(item);
			return this;
		}

		public MaterialShowcaseSequence SingleUse(string sequenceId)
		{
			singleUseId = sequenceId;
			return this;
		}

		public void RemoveAllItems() => items.Clear();

		ISharedPreferences Prefs => activity.GetSharedPreferences("material_showcaseview_prefs", FileCreationMode.Private);

		void Save(int status)
		{
			if (singleUseId != null)
				Prefs.Edit().PutInt("status_" + singleUseId, status).Apply();
		}

		public void Start()
		{
			position = singleUseId == null ? 0 : Prefs.GetInt("status_" + singleUseId, 0);
			if (position == Finished)
				return;
			MaterialShowcaseView.IsAllStepsHidden = false;
			ShowNext();
		}

		void ShowNext()
		{
			if (position >= items.Count)
			{
				Save(Finished);
				return;
			}
			var item = items[position];
			int index = position;
			item.Dismissed = v =>
			{
				OnItemDismissedListener?.OnDismiss(v, index);
				position = index + 1;
				Save(position);
				ShowNext();
			};
			item.Show(() => OnItemShownListener?.OnShow(item, index));
		}

		public partial interface IOnSequenceItemShownListener : IJavaObject
		{
			void OnShow(MaterialShowcaseView itemView, int position);
		}

		public partial interface IOnSequenceItemDismissedListener : IJavaObject
		{
			void OnDismiss(MaterialShowcaseView itemView, int position);
		}
	}
}

namespace uk.co.deanwild.materialshowcaseview.shape
{
	public partial interface IShape : IJavaObject
	{
		int Width { get; }
		int Height { get; }
	}

	public partial class NoShape : Java.Lang.Object, IShape
	{
		public int Width => 0;
		public int Height => 0;
	}

	public partial class RectangleShape : Java.Lang.Object, IShape
	{
		public RectangleShape(int width, int height)
		{
			Width = width;
			Height = height;
		}

		public RectangleShape(Rect bounds, bool fullWidth) : this(bounds.Right - bounds.Left, bounds.Bottom - bounds.Top)
		{
			FullWidth = fullWidth;
		}

		public int Width { get; }
		public int Height { get; }
		public bool FullWidth { get; }
	}
}

namespace uk.co.deanwild.materialshowcaseview.target
{
	public partial interface ITarget : IJavaObject
	{
		Rect Bounds { get; }
	}

	public partial class ViewTarget : Java.Lang.Object, ITarget
	{
		readonly View view;

		public ViewTarget(View view) { this.view = view; }

		public Rect Bounds
		{
			get
			{
				var at = new int[2];
				view.GetLocationOnScreen(at);
				return new Rect(at[0], at[1], at[0] + view.Width, at[1] + view.Height);
			}
		}
	}
}
