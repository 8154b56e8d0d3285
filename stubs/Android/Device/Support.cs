// Stand-in of the Android support libraries: fragments and their manager, AppCompat's activity and action bar, RecyclerView, ViewPager and TabLayout.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using DroidDevice;

namespace Android.Support.V4.App
{
	using View = Android.Views.View;

	/// <summary>Fragment lifecycle levels, in the order a fragment climbs them.</summary>
	enum Level { None = 0, Created = 1, ActivityCreated = 2, Started = 3, Resumed = 4 }

	public partial class Fragment
	{
		internal FragmentManagerImpl Manager;
		internal int ContainerId;
		internal bool Removed;
		Level level;
		View view;
		FragmentManagerImpl child;

		public Fragment() { }
		protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public FragmentActivity Activity => Manager?.Activity;
		public Context Context => Activity;
		public View View => view;
		public Bundle Arguments { get; set; }
		public string Tag { get; internal set; }
		public int Id => ContainerId;
		public bool HasOptionsMenu { get; set; }
		public void SetHasOptionsMenu(bool hasMenu) => HasOptionsMenu = hasMenu;
		public virtual bool UserVisibleHint { get; set; } = true;
		public bool RetainInstance { get; set; }
		public bool IsAdded => Manager != null && !Removed;
		public bool IsHidden { get; internal set; }
		public bool IsVisible => IsAdded && !IsHidden && view != null && view.IsShown;
		public bool IsResumed => level == Level.Resumed;
		/// <summary>
		/// Stays false after a Detach transaction in this stub, since detaching keeps Manager; in
		/// the support library a detached fragment reports true.
		/// </summary>
		public bool IsDetached => Manager == null;
		public bool IsRemoving => Removed;
		public Fragment ParentFragment => Manager?.Parent;
		public FragmentManager FragmentManager => Manager;
		public FragmentManager ChildFragmentManager => child ??= new FragmentManagerImpl(Manager?.Activity, this);
		/// <summary>
		/// Falls back to the application's resources when the fragment is not attached, unlike the
		/// support library, which throws IllegalStateException.
		/// </summary>
		public Android.Content.Res.Resources Resources => (Activity ?? (Context)Device.Application).Resources;
		public LayoutInflater LayoutInflater => LayoutInflater.From(Activity);
		public string GetString(int resId) => Resources.GetString(resId);
		public void StartActivity(Intent intent) => Activity.StartActivity(intent);
		public void StartActivityForResult(Intent intent, int requestCode) => Activity.StartActivityFromFragment(this, intent, requestCode);

		public virtual void OnAttach(Context context) => OnAttach((Android.App.Activity)(context as Android.App.Activity));
		public virtual void OnAttach(Android.App.Activity activity) { }
		public virtual void OnCreate(Bundle savedInstanceState) { }
		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
		public virtual void OnActivityCreated(Bundle savedInstanceState) { }
		public virtual void OnStart() { }
		public virtual void OnResume() { }
		public virtual void OnPause() { }
		public virtual void OnStop() { }
		public virtual void OnDestroyView() { }
		public virtual void OnDestroy() { }
		public virtual void OnDetach() { }
		public virtual void OnHiddenChanged(bool hidden) { }
		public virtual void OnSaveInstanceState(Bundle outState) { }
		public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
		public virtual void OnPrepareOptionsMenu(IMenu menu) { }
		public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
		public virtual void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data) { }
		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults) { }

		public static Fragment Instantiate(Context context, string fname) => Instantiate(context, fname, null);

		public static Fragment Instantiate(Context context, string fname, Bundle args)
		{
			var f = (Fragment)Activator.CreateInstance(DeviceTypes.Find(fname));
			f.Arguments = args;
			return f;
		}

		/// <summary>A layout's fragment element: the fragment goes into the frame left in its place.</summary>
		internal static void Inflated(Context context, ViewGroup frame, string name, string tag)
		{
			var activity = context as FragmentActivity ?? throw new InflateException($"Binary XML file: Error inflating class fragment {name}: not in a FragmentActivity");
			// Commit only queues the add, so the fragment and its view arrive after inflation
			// returns; the support library adds a layout's fragment and makes its view during
			// inflation.
			activity.SupportFragmentManager.BeginTransaction().Add(frame.Id, Instantiate(context, name), tag).Commit();
		}

		/// <summary>Moves the fragment up or down the lifecycle to the level its host allows.</summary>
		internal void MoveTo(Level target)
		{
			while (level != target)
			{
				if (level < target)
				{
					level++;
					switch (level)
					{
						case Level.Created:
							OnAttach(Activity);
							// Every lifecycle call in this stub gets null for its saved state; the
							// support library passes the saved Bundle when the fragment is
							// restored.
							OnCreate(null);
							break;
						case Level.ActivityCreated:
							var container = ContainerId == 0 ? null : Manager.FindContainer(ContainerId);
							view = OnCreateView(LayoutInflater.From(Activity), container, null);
							if (view != null)
							{
								if (container != null && view.Parent == null)
									container.AddView(view);
								if (IsHidden)
									view.Visibility = ViewStates.Gone;
								OnViewCreated(view, null);
							}
							OnActivityCreated(null);
							break;
						case Level.Started:
							OnStart();
							break;
						case Level.Resumed:
							OnResume();
							break;
					}
				}
				else
				{
					switch (level)
					{
						case Level.Resumed:
							OnPause();
							break;
						case Level.Started:
							OnStop();
							break;
						case Level.ActivityCreated:
							OnDestroyView();
							(view?.Parent as ViewGroup)?.RemoveView(view);
							view = null;
							break;
						case Level.Created:
							OnDestroy();
							OnDetach();
							break;
					}
					level--;
				}
				child?.MoveTo(level);
			}
		}

		internal Level Level => level;
	}

	public abstract partial class FragmentManager
	{
		public abstract FragmentTransaction BeginTransaction();
		public abstract Fragment FindFragmentById(int id);
		public abstract Fragment FindFragmentByTag(string tag);
		public abstract IList<Fragment> Fragments { get; }
		public abstract bool ExecutePendingTransactions();
		public abstract void PopBackStack();
		public abstract bool PopBackStackImmediate();
		public abstract int BackStackEntryCount { get; }
	}

	/// <summary>The fragments of an activity (or of a parent fragment); they follow its lifecycle level.</summary>
	sealed class FragmentManagerImpl : FragmentManager
	{
		internal readonly FragmentActivity Activity;
		internal readonly Fragment Parent;
		readonly List<Fragment> added = new List<Fragment>();
		readonly List<FragmentTransactionImpl> pending = new List<FragmentTransactionImpl>();
		readonly Stack<FragmentTransactionImpl> backStack = new Stack<FragmentTransactionImpl>();
		Level level;

		public FragmentManagerImpl(FragmentActivity activity, Fragment parent)
		{
			Activity = activity;
			Parent = parent;
			level = parent?.Level ?? Level.None;
		}

		public override FragmentTransaction BeginTransaction() => new FragmentTransactionImpl(this);
		public override Fragment FindFragmentById(int id) => added.LastOrDefault(f => f.ContainerId == id);
		public override Fragment FindFragmentByTag(string tag) => added.LastOrDefault(f => f.Tag == tag);
		public override IList<Fragment> Fragments => added.ToList();
		public override int BackStackEntryCount => backStack.Count;

		internal ViewGroup FindContainer(int id) => (Parent != null ? Parent.View?.FindViewById(id) : Activity.FindViewById(id)) as ViewGroup;

		internal void Enqueue(FragmentTransactionImpl t)
		{
			pending.Add(t);
			UiLoop.Post(() => ExecutePendingTransactions());
		}

		public override bool ExecutePendingTransactions()
		{
			bool any = pending.Count > 0;
			while (pending.Count > 0)
			{
				var t = pending[0];
				pending.RemoveAt(0);
				Run(t, false);
			}
			return any;
		}

		void Run(FragmentTransactionImpl t, bool reverse)
		{
			foreach (var (op, fragment, container, tag) in reverse ? Enumerable.Reverse(t.Ops) : t.Ops)
			{
				var kind = reverse ? op switch { Op.Add => Op.Remove, Op.Remove => Op.Add, Op.Hide => Op.Show, Op.Show => Op.Hide, Op.Detach => Op.Attach, _ => Op.Detach } : op;
				switch (kind)
				{
					case Op.Add:
						fragment.Manager = this;
						fragment.ContainerId = container;
						fragment.Tag = tag ?? fragment.Tag;
						fragment.Removed = false;
						if (!added.Contains(fragment))
							added.Add(fragment);
						fragment.MoveTo(level);
						break;
					case Op.Remove:
						fragment.MoveTo(Level.None);
						fragment.Removed = true;
						added.Remove(fragment);
						break;
					case Op.Hide:
					case Op.Show:
						fragment.IsHidden = kind == Op.Hide;
						if (fragment.View != null)
							fragment.View.Visibility = fragment.IsHidden ? ViewStates.Gone : ViewStates.Visible;
						fragment.OnHiddenChanged(fragment.IsHidden);
						break;
					case Op.Detach:
						fragment.MoveTo(Level.Created);
						break;
					case Op.Attach:
						fragment.MoveTo(level);
						break;
				}
			}
			if (t.BackStack && !reverse)
				backStack.Push(t);
			Activity?.InvalidateOptionsMenu();
		}

		internal void RunNow(FragmentTransactionImpl t)
		{
			ExecutePendingTransactions();
			Run(t, false);
		}

		public override void PopBackStack() => UiLoop.Post(() => PopBackStackImmediate());

		public override bool PopBackStackImmediate()
		{
			ExecutePendingTransactions();
			if (backStack.Count == 0)
				return false;
			Run(backStack.Pop(), true);
			return true;
		}

		/// <summary>The host's lifecycle reached a level: the fragments follow it.</summary>
		internal void MoveTo(Level target)
		{
			level = target;
			if (target >= Level.Created)
				ExecutePendingTransactions();
			foreach (var f in added.ToList())
				f.MoveTo(f.Level == Level.Created && f.View == null && target > Level.Created && f.Manager == this ? target : target);
		}

		/// <summary>Fragments that are added, in order, including those of their child managers.</summary>
		internal IEnumerable<Fragment> All => added.SelectMany(f => new[] { f }.Concat((f.ChildFragmentManager as FragmentManagerImpl).All));
	}

	enum Op { Add, Remove, Hide, Show, Detach, Attach }

	public abstract partial class FragmentTransaction
	{
		public abstract FragmentTransaction Add(int containerViewId, Fragment fragment);
		public abstract FragmentTransaction Add(int containerViewId, Fragment fragment, string tag);
		public abstract FragmentTransaction Add(Fragment fragment, string tag);
		public abstract FragmentTransaction Replace(int containerViewId, Fragment fragment);
		public abstract FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag);
		public abstract FragmentTransaction Remove(Fragment fragment);
		public abstract FragmentTransaction Hide(Fragment fragment);
		public abstract FragmentTransaction Show(Fragment fragment);
		public abstract FragmentTransaction Detach(Fragment fragment);
		public abstract FragmentTransaction Attach(Fragment fragment);
		public abstract FragmentTransaction AddToBackStack(string name);
		public abstract FragmentTransaction SetCustomAnimations(int enter, int exit);
		public abstract FragmentTransaction SetTransition(int transit);
		public abstract int Commit();
		public abstract int CommitAllowingStateLoss();
		public abstract void CommitNow();
		public abstract void CommitNowAllowingStateLoss();
	}

	sealed class FragmentTransactionImpl : FragmentTransaction
	{
		readonly FragmentManagerImpl manager;
		internal readonly List<(Op, Fragment, int, string)> Ops = new List<(Op, Fragment, int, string)>();
		internal bool BackStack;

		public FragmentTransactionImpl(FragmentManagerImpl manager) { this.manager = manager; }

		FragmentTransaction Do(Op op, Fragment f, int container = 0, string tag = null) { Ops.Add((op, f, container, tag)); return this; }
		public override FragmentTransaction Add(int containerViewId, Fragment fragment) => Do(Op.Add, fragment, containerViewId);
		public override FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Do(Op.Add, fragment, containerViewId, tag);
		public override FragmentTransaction Add(Fragment fragment, string tag) => Do(Op.Add, fragment, 0, tag);
		public override FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);

		public override FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
		{
			// Only fragments already added when Replace is called are removed; the support library
			// picks them when the transaction runs, so fragments from earlier pending transactions
			// or from this one are replaced as well.
			foreach (var f in manager.Fragments.Where(f => f.ContainerId == containerViewId && f != fragment))
				Do(Op.Remove, f);
			return Do(Op.Add, fragment, containerViewId, tag);
		}

		public override FragmentTransaction Remove(Fragment fragment) => Do(Op.Remove, fragment);
		public override FragmentTransaction Hide(Fragment fragment) => Do(Op.Hide, fragment);
		public override FragmentTransaction Show(Fragment fragment) => Do(Op.Show, fragment);
		public override FragmentTransaction Detach(Fragment fragment) => Do(Op.Detach, fragment);
		public override FragmentTransaction Attach(Fragment fragment) => Do(Op.Attach, fragment);
		/// <summary>
		/// The name is ignored in this stub, so entries cannot be popped by name as in the support
		/// library.
		/// </summary>
		public override FragmentTransaction AddToBackStack(string name) { BackStack = true; return this; }
		/// <summary>
		/// Animations and transitions are ignored in this stub; the support library plays them when
		/// the transaction runs.
		/// </summary>
		public override FragmentTransaction SetCustomAnimations(int enter, int exit) => this;
		public override FragmentTransaction SetTransition(int transit) => this;
		/// <summary>
		/// Always returns 0 in this stub, where the support library returns the back stack entry's
		/// id after AddToBackStack and a negative number otherwise.
		/// </summary>
		public override int Commit() { manager.Enqueue(this); return 0; }
		public override int CommitAllowingStateLoss() => Commit();
		public override void CommitNow() => manager.RunNow(this);
		public override void CommitNowAllowingStateLoss() => CommitNow();
	}

	public partial class FragmentActivity
	{
		FragmentManagerImpl fragments;
		readonly Dictionary<int, Fragment> fragmentRequests = new Dictionary<int, Fragment>();

		public FragmentActivity() { }
		protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public FragmentManager SupportFragmentManager => Fragments;
		FragmentManagerImpl Fragments => fragments ??= new FragmentManagerImpl(this, null);
		internal IEnumerable<Fragment> AllFragments => Fragments.All;

		internal override void Dispatch(Stage stage) => Fragments.MoveTo(stage switch
		{
			Stage.Created => Level.ActivityCreated, Stage.Started => Level.Started, Stage.Resumed => Level.Resumed,
			Stage.Paused => Level.Started, Stage.Stopped => Level.ActivityCreated, _ => Level.None,
		});

		internal override bool CreateOptionsMenu(IMenu menu)
		{
			var show = OnCreateOptionsMenu(menu);
			foreach (var f in AllFragments.Where(f => f.HasOptionsMenu && !f.IsHidden && f.UserVisibleHint))
				f.OnCreateOptionsMenu(menu, MenuInflater);
			return show || menu.HasVisibleItems;
		}

		public override bool SelectMenuItem(IMenuItem item) =>
			base.SelectMenuItem(item) || AllFragments.Where(f => f.HasOptionsMenu && !f.IsHidden && f.UserVisibleHint).Any(f => f.OnOptionsItemSelected(item));

		public override void OnBackPressed()
		{
			if (!Fragments.PopBackStackImmediate())
				base.OnBackPressed();
		}

		/// <summary>A fragment's request: the code carries the fragment's number, so the result goes back to it.</summary>
		internal void StartActivityFromFragment(Fragment fragment, Intent intent, int requestCode)
		{
			// Only the low 16 bits of the fragment's code are kept, while the support library
			// throws IllegalArgumentException for larger codes; e.g. the first such request with
			// code 5 is sent as (1 << 16) | 5 = 65541 and comes back to the fragment as 5.
			var code = ((fragmentRequests.Count + 1) << 16) | (requestCode & 0xffff);
			fragmentRequests[code] = fragment;
			StartActivityForResult(intent, code);
		}

		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
		{
			if (fragmentRequests.TryGetValue(requestCode, out var fragment))
			{
				fragmentRequests.Remove(requestCode);
				fragment.OnActivityResult(requestCode & 0xffff, resultCode, data);
			}
		}
	}

	/// <summary>Gives the pager one fragment a page; each goes into the pager's fragment manager.</summary>
	public abstract partial class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		readonly FragmentManager manager;
		FragmentTransaction transaction;
		Fragment primary;

		protected FragmentPagerAdapter(FragmentManager fm) { manager = fm; }
		protected FragmentPagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public abstract Fragment GetItem(int position);
		public virtual long GetItemId(int position) => position;

		public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
		{
			var tag = $"android:switcher:{container.Id}:{GetItemId(position)}";
			var fragment = manager.FindFragmentByTag(tag);
			transaction ??= manager.BeginTransaction();
			if (fragment != null)
				transaction.Attach(fragment);
			else
				transaction.Add(container.Id, fragment = GetItem(position), tag);
			if (fragment != primary)
				fragment.UserVisibleHint = false;
			return fragment;
		}

		public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
		{
			transaction ??= manager.BeginTransaction();
			transaction.Detach((Fragment)@object);
		}

		public override void FinishUpdate(ViewGroup container)
		{
			transaction?.CommitNowAllowingStateLoss();
			transaction = null;
		}

		public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
		{
			if (@object == primary)
				return;
			if (primary != null)
				primary.UserVisibleHint = false;
			(primary = (Fragment)@object).UserVisibleHint = true;
			primary.Activity?.InvalidateOptionsMenu();
		}

		public override bool IsViewFromObject(View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
	}

	/// <summary>Like FragmentPagerAdapter, but pages that leave the pager are removed, not detached.</summary>
	public abstract partial class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		readonly FragmentManager manager;
		readonly Dictionary<int, Fragment> pages = new Dictionary<int, Fragment>();
		FragmentTransaction transaction;

		protected FragmentStatePagerAdapter(FragmentManager fm) { manager = fm; }
		protected FragmentStatePagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public abstract Fragment GetItem(int position);

		public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
		{
			if (pages.TryGetValue(position, out var existing))
				return existing;
			// A page that comes back is a fresh GetItem result with no saved state, unlike the
			// support adapter, which saves a removed page's state and gives it back when the page
			// returns.
			var fragment = GetItem(position);
			pages[position] = fragment;
			(transaction ??= manager.BeginTransaction()).Add(container.Id, fragment);
			return fragment;
		}

		public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
		{
			pages.Remove(position);
			(transaction ??= manager.BeginTransaction()).Remove((Fragment)@object);
		}

		public override void FinishUpdate(ViewGroup container)
		{
			transaction?.CommitNowAllowingStateLoss();
			transaction = null;
		}

		public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
		{
			foreach (var f in pages.Values)
				f.UserVisibleHint = f == @object;
		}

		public override bool IsViewFromObject(View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
	}
}

namespace Android.Support.V4.View
{
	public abstract partial class PagerAdapter
	{
		public const int PositionUnchanged = -1;
		public const int PositionNone = -2;
		internal event Action Changed;

		protected PagerAdapter() { }
		protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public abstract int Count { get; }
		public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);
		public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new Java.Lang.RuntimeException("Required method instantiateItem was not overridden");
		public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => throw new Java.Lang.RuntimeException("Required method destroyItem was not overridden");
		public virtual void StartUpdate(ViewGroup container) { }
		public virtual void FinishUpdate(ViewGroup container) { }
		public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object) { }
		public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;
		public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
		public string GetPageTitle(int position) => GetPageTitleFormatted(position)?.ToString();
		public virtual void NotifyDataSetChanged() => Changed?.Invoke();
	}

	/// <summary>Pages from its adapter; the current page and its neighbours are made, the current one is shown.</summary>
	public partial class ViewPager
	{
		PagerAdapter adapter;
		int current;
		readonly Dictionary<int, Java.Lang.Object> pages = new Dictionary<int, Java.Lang.Object>();
		readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();

		public ViewPager(Context context) : base(context) { }
		public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		/// <summary>
		/// Any value is kept in this stub, so 0 makes only the current page; ViewPager raises a
		/// limit below 1 to 1.
		/// </summary>
		public int OffscreenPageLimit { get; set; } = 1;
		public event EventHandler<PageSelectedEventArgs> PageSelected;
		internal event Action AdapterChanged;

		public PagerAdapter Adapter
		{
			get => adapter;
			set
			{
				if (adapter != null)
				{
					adapter.Changed -= DataChanged;
					foreach (var p in pages.ToList())
						adapter.DestroyItem(this, p.Key, p.Value);
					adapter.FinishUpdate(this);
					pages.Clear();
				}
				adapter = value;
				current = 0;
				if (adapter != null)
					adapter.Changed += DataChanged;
				AdapterChanged?.Invoke();
				UiLoop.Post(Populate);
			}
		}

		public int CurrentItem
		{
			get => current;
			set => SetCurrentItem(value, true);
		}

		public void SetCurrentItem(int item, bool smoothScroll)
		{
			// Out-of-range items are ignored in this stub, while ViewPager clamps them to the
			// first or last page; smoothScroll is ignored, so there is no scroll animation.
			if (adapter == null || item < 0 || item >= adapter.Count)
				return;
			bool changed = item != current;
			current = item;
			Populate();
			if (changed)
			{
				// Only OnPageSelected is called in this stub; ViewPager also reports scrolls and
				// scroll-state changes.
				foreach (var l in listeners.ToList())
					l.OnPageSelected(item);
				PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
			}
		}

		public void AddOnPageChangeListener(IOnPageChangeListener listener) => listeners.Add(listener);
		public void RemoveOnPageChangeListener(IOnPageChangeListener listener) => listeners.Remove(listener);
		public void ClearOnPageChangeListeners() => listeners.Clear();

		void DataChanged()
		{
			foreach (var p in pages.ToList())
			{
				var position = adapter.GetItemPosition(p.Value);
				if (position == PagerAdapter.PositionNone || p.Key >= adapter.Count)
				{
					adapter.DestroyItem(this, p.Key, p.Value);
					pages.Remove(p.Key);
				}
			}
			adapter.FinishUpdate(this);
			current = Math.Max(0, Math.Min(current, adapter.Count - 1));
			AdapterChanged?.Invoke();
			Populate();
		}

		/// <summary>Makes the pages near the current one and drops the rest, as the pager does on layout.</summary>
		void Populate()
		{
			if (adapter == null)
				return;
			adapter.StartUpdate(this);
			foreach (var p in pages.Where(p => Math.Abs(p.Key - current) > OffscreenPageLimit).ToList())
			{
				adapter.DestroyItem(this, p.Key, p.Value);
				pages.Remove(p.Key);
			}
			for (int i = Math.Max(0, current - OffscreenPageLimit); i <= Math.Min(adapter.Count - 1, current + OffscreenPageLimit); i++)
				if (!pages.ContainsKey(i))
					pages[i] = adapter.InstantiateItem(this, i);
			if (pages.TryGetValue(current, out var primary))
				adapter.SetPrimaryItem(this, current, primary);
			adapter.FinishUpdate(this);
			// Pages other than the current one stay children but are Gone, where ViewPager lays
			// them out beside it off screen.
			foreach (var child in Children.ToList())
				child.Visibility = primary != null && adapter.IsViewFromObject(child, primary) ? ViewStates.Visible : ViewStates.Gone;
		}

		public partial interface IOnPageChangeListener : IJavaObject
		{
			void OnPageScrollStateChanged(int state);
			void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
			void OnPageSelected(int position);
		}

		public partial class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs(int position) { Position = position; }
			public int Position { get; }
		}

		public override void AddView(Android.Views.View child, int index, LayoutParams @params)
		{
			base.AddView(child, index, @params);
			var primary = pages.TryGetValue(current, out var p) ? p : null;
			child.Visibility = primary != null && adapter.IsViewFromObject(child, primary) ? ViewStates.Visible : ViewStates.Gone;
		}
	}
}

namespace Android.Support.Design.Widget
{
	/// <summary>Tabs with text or custom views; set up with a pager, picking a tab turns the pager's page and back.</summary>
	public partial class TabLayout
	{
		readonly List<Tab> tabs = new List<Tab>();
		readonly List<IOnTabSelectedListener> listeners = new List<IOnTabSelectedListener>();
		Android.Support.V4.View.ViewPager pager;

		public TabLayout(Context context) : base(context) { }
		public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected TabLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public int TabCount => tabs.Count;
		public int SelectedTabPosition => tabs.FindIndex(t => t.IsSelected);
		public int TabMode { get; set; }
		public int TabGravity { get; set; }
		public IReadOnlyList<Tab> Tabs => tabs;
		public event EventHandler<TabSelectedEventArgs> TabSelected;
		public event EventHandler<TabUnselectedEventArgs> TabUnselected;
		public event EventHandler<TabReselectedEventArgs> TabReselected;

		public Tab NewTab() => new Tab(this);
		public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;
		public void AddTab(Tab tab) => AddTab(tab, tabs.Count == 0);

		public void AddTab(Tab tab, bool setSelected)
		{
			tabs.Add(tab);
			if (setSelected)
				Select(tab);
		}

		public void RemoveAllTabs() => tabs.Clear();
		public void AddOnTabSelectedListener(IOnTabSelectedListener listener) => listeners.Add(listener);
		public void SetOnTabSelectedListener(IOnTabSelectedListener listener) { listeners.Clear(); if (listener != null) listeners.Add(listener); }
		public void RemoveOnTabSelectedListener(IOnTabSelectedListener listener) => listeners.Remove(listener);
		/// <summary>
		/// Indicator and text colours are ignored in this stub.
		/// </summary>
		public void SetSelectedTabIndicatorColor(Android.Graphics.Color color) { }
		public void SetTabTextColors(Android.Graphics.Color normalColor, Android.Graphics.Color selectedColor) { }

		public void SetupWithViewPager(Android.Support.V4.View.ViewPager viewPager)
		{
			pager = viewPager;
			if (pager == null)
				return;
			pager.PageSelected += (s, e) => Select(GetTabAt(e.Position));
			pager.AdapterChanged += FillFromPager;
			FillFromPager();
		}

		void FillFromPager()
		{
			tabs.Clear();
			var adapter = pager.Adapter;
			for (int i = 0; i < (adapter?.Count ?? 0); i++)
				AddTab(NewTab().SetText(adapter.GetPageTitleFormatted(i)), i == pager.CurrentItem);
		}

		internal void Select(Tab tab)
		{
			if (tab == null)
				return;
			var old = tabs.FirstOrDefault(t => t.IsSelected);
			if (old == tab)
			{
				foreach (var l in listeners.ToList())
					l.OnTabReselected(tab);
				TabReselected?.Invoke(this, new TabReselectedEventArgs(tab));
				return;
			}
			if (old != null)
			{
				old.IsSelected = false;
				foreach (var l in listeners.ToList())
					l.OnTabUnselected(old);
				TabUnselected?.Invoke(this, new TabUnselectedEventArgs(old));
			}
			tab.IsSelected = true;
			foreach (var l in listeners.ToList())
				l.OnTabSelected(tab);
			TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
			if (pager != null && pager.CurrentItem != tab.Position)
				pager.CurrentItem = tab.Position;
		}

		public override IEnumerable<Android.Views.View> Children => base.Children.Concat(tabs.Select(t => t.CustomView).Where(v => v != null));

		public sealed partial class Tab : Java.Lang.Object
		{
			readonly TabLayout parent;

			internal Tab(TabLayout parent) { this.parent = parent; }

			public Java.Lang.ICharSequence TextFormatted { get; private set; }
			public string Text => TextFormatted?.ToString();
			public Android.Views.View CustomView { get; private set; }
			public Java.Lang.Object Tag { get; set; }
			public bool IsSelected { get; internal set; }
			public int Position => parent.tabs.IndexOf(this);
			public string ContentDescription { get; set; }

			public Tab SetText(Java.Lang.ICharSequence text) { TextFormatted = text; return this; }
			public Tab SetText(string text) => SetText(text == null ? null : new Java.Lang.String(text));
			public Tab SetText(int resId) => SetText(parent.Resources.GetString(resId));
			/// <summary>
			/// Icons are ignored in this stub; the real tab keeps and shows them.
			/// </summary>
			public Tab SetIcon(int resId) => this;
			public Tab SetIcon(Android.Graphics.Drawables.Drawable icon) => this;
			public Tab SetTag(Java.Lang.Object tag) { Tag = tag; return this; }

			public Tab SetCustomView(Android.Views.View view)
			{
				if (CustomView != null)
					CustomView.parent = null;
				CustomView = view;
				if (view != null)
					view.parent = parent;
				return this;
			}

			public Tab SetCustomView(int layoutResId) => SetCustomView(LayoutInflater.From(parent.Context).Inflate(layoutResId, parent, false));
			public void Select() => parent.Select(this);
		}

		public partial interface IOnTabSelectedListener : IJavaObject
		{
			void OnTabReselected(Tab tab);
			void OnTabSelected(Tab tab);
			void OnTabUnselected(Tab tab);
		}

		public partial class TabSelectedEventArgs : EventArgs { public TabSelectedEventArgs(Tab tab) { Tab = tab; } public Tab Tab { get; } }
		public partial class TabUnselectedEventArgs : EventArgs { public TabUnselectedEventArgs(Tab tab) { Tab = tab; } public Tab Tab { get; } }
		public partial class TabReselectedEventArgs : EventArgs { public TabReselectedEventArgs(Tab tab) { Tab = tab; } public Tab Tab { get; } }
	}
}

namespace Android.Support.V7.App
{
	public partial class AppCompatActivity
	{
		ActionBar actionBar;

		public AppCompatActivity() { }
		protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		/// <summary>The action bar, unless the theme has none and no toolbar was set.</summary>
		public ActionBar SupportActionBar => actionBar ??= (GetType().GetCustomAttributes(typeof(ActivityAttribute), true).OfType<ActivityAttribute>().FirstOrDefault()?.Theme?.Contains("NoActionBar") == true ? null : new DeviceActionBar(this, null));

		public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar) => actionBar = toolbar == null ? null : new DeviceActionBar(this, toolbar);
		/// <summary>
		/// Goes back and returns true in this stub, while AppCompat starts the parent activity
		/// named for up navigation and returns false when there is none.
		/// </summary>
		public virtual bool OnSupportNavigateUp() { OnBackPressed(); return true; }
		public void SupportInvalidateOptionsMenu() => InvalidateOptionsMenu();
	}

	public abstract partial class ActionBar
	{
		public abstract string Title { get; set; }
		public abstract Java.Lang.ICharSequence TitleFormatted { get; set; }
		public abstract string Subtitle { get; set; }
		public abstract bool IsShowing { get; }
		public abstract Android.Views.View CustomView { get; }
		public abstract float Elevation { get; set; }
		/// <summary>Whether the up (home) button shows; the host's "menu home" presses it.</summary>
		public abstract bool HomeAsUp { get; }
		public abstract void SetDisplayHomeAsUpEnabled(bool showHomeAsUp);
		public abstract void SetHomeButtonEnabled(bool enabled);
		public abstract void SetDisplayShowHomeEnabled(bool showHome);
		public abstract void SetDisplayShowTitleEnabled(bool showTitle);
		public abstract void SetDisplayShowCustomEnabled(bool showCustom);
		public abstract void SetCustomView(Android.Views.View view);
		public abstract void SetCustomView(int resId);
		public abstract void SetHomeAsUpIndicator(int resId);
		public abstract void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d);
		public abstract void SetIcon(int resId);
		public abstract void Hide();
		public abstract void Show();
	}

	sealed class DeviceActionBar : ActionBar
	{
		readonly AppCompatActivity activity;
		readonly Android.Support.V7.Widget.Toolbar toolbar;
		bool homeAsUp, showing = true, showTitle = true;
		Android.Views.View custom;

		public DeviceActionBar(AppCompatActivity activity, Android.Support.V7.Widget.Toolbar toolbar)
		{
			this.activity = activity;
			this.toolbar = toolbar;
			if (toolbar != null)
				toolbar.Title = activity.Title;
		}

		public override string Title
		{
			get => activity.Title;
			set { activity.Title = value; if (toolbar != null) toolbar.Title = value; }
		}

		public override Java.Lang.ICharSequence TitleFormatted { get => new Java.Lang.String(Title ?? ""); set => Title = value?.ToString(); }
		/// <summary>
		/// Kept here only; it is not passed to the toolbar, as AppCompat's toolbar action bar does.
		/// </summary>
		public override string Subtitle { get; set; }
		public override bool IsShowing => showing;
		public override Android.Views.View CustomView => custom;
		public override float Elevation { get; set; }
		public override bool HomeAsUp => homeAsUp;
		public bool ShowTitle => showTitle;
		public override void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => homeAsUp = showHomeAsUp;
		/// <summary>
		/// Home enabling, icons, background, the up indicator and the custom-view display flag do
		/// nothing in this stub.
		/// </summary>
		public override void SetHomeButtonEnabled(bool enabled) { }
		public override void SetDisplayShowHomeEnabled(bool showHome) { }
		public override void SetDisplayShowTitleEnabled(bool show) => showTitle = show;
		public override void SetDisplayShowCustomEnabled(bool showCustom) { }
		public override void SetCustomView(Android.Views.View view) => custom = view;
		public override void SetCustomView(int resId) => custom = LayoutInflater.From(activity).Inflate(resId, null);
		public override void SetHomeAsUpIndicator(int resId) { }
		public override void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) { }
		public override void SetIcon(int resId) { }
		public override void Hide() => showing = false;
		public override void Show() => showing = true;
	}
}

namespace Android.Support.V7.Widget
{
	/// <summary>Rows from its adapter's view holders, made when first looked at and again after the data changes.</summary>
	public partial class RecyclerView
	{
		Adapter adapter;
		LayoutManager layout;
		List<ViewHolder> holders;

		public RecyclerView(Context context) : base(context) { }
		public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public RecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
		protected RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public Adapter GetAdapter() => adapter;

		public virtual void SetAdapter(Adapter value)
		{
			adapter?.Views.Remove(this);
			adapter = value;
			adapter?.Views.Add(this);
			holders = null;
		}

		public LayoutManager GetLayoutManager() => layout;
		/// <summary>
		/// The layout manager is only stored in this stub; rows are not laid out by it, and the
		/// scroll calls below do nothing.
		/// </summary>
		public virtual void SetLayoutManager(LayoutManager value) => layout = value;
		public bool HasFixedSize { get; set; }
		public void SetHasFixedSize(bool hasFixedSize) => HasFixedSize = hasFixedSize;
		/// <summary>
		/// Item decorations are dropped in this stub.
		/// </summary>
		public void AddItemDecoration(ItemDecoration decor) { }
		public virtual void ScrollToPosition(int position) { }
		public virtual void SmoothScrollToPosition(int position) { }
		internal void DataChanged() => holders = null;

		/// <summary>One bound view holder a position.</summary>
		public IReadOnlyList<ViewHolder> Holders
		{
			get
			{
				// Builds a holder for every item at once and never recycles, where RecyclerView
				// creates holders only for rows on screen and reuses them.
				if (holders == null)
				{
					var built = new List<ViewHolder>();
					holders = built;
					for (int i = 0; i < (adapter?.ItemCount ?? 0); i++)
					{
						var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
						holder.AdapterPosition = i;
						holder.ItemViewType = adapter.GetItemViewType(i);
						adapter.OnBindViewHolder(holder, i);
						if (holder.ItemView.Parent is ViewGroup p)
							p.RemoveView(holder.ItemView);
						holder.ItemView.parent = this;
						built.Add(holder);
					}
				}
				return holders;
			}
		}

		public override IEnumerable<Android.Views.View> Children => base.Children.Concat(Holders.Select(h => h.ItemView));

		public abstract partial class Adapter
		{
			internal readonly List<RecyclerView> Views = new List<RecyclerView>();

			protected Adapter() { }
			protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

			public abstract int ItemCount { get; }
			public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
			public abstract void OnBindViewHolder(ViewHolder holder, int position);
			public virtual int GetItemViewType(int position) => 0;
			public virtual long GetItemId(int position) => -1;
			public bool HasStableIds { get; set; }
			void Changed() { foreach (var v in Views) v.DataChanged(); }
			public void NotifyDataSetChanged() => Changed();
			/// <summary>
			/// Like every notification here, this drops all holders so the next read rebuilds them;
			/// RecyclerView updates only the named positions and animates the change.
			/// </summary>
			public void NotifyItemChanged(int position) => Changed();
			public void NotifyItemInserted(int position) => Changed();
			public void NotifyItemRemoved(int position) => Changed();
			public void NotifyItemRangeChanged(int positionStart, int itemCount) => Changed();
			public void NotifyItemRangeInserted(int positionStart, int itemCount) => Changed();
			public void NotifyItemRangeRemoved(int positionStart, int itemCount) => Changed();
		}

		public abstract partial class ViewHolder
		{
			protected ViewHolder(Android.Views.View itemView) { ItemView = itemView; }
			protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

			public Android.Views.View ItemView { get; }
			public int AdapterPosition { get; internal set; } = -1;
			/// <summary>
			/// Layout and adapter positions are the same in this stub, fixed when the holder was
			/// built; RecyclerView tracks them apart while updates are pending.
			/// </summary>
			public int LayoutPosition => AdapterPosition;
			public int Position => AdapterPosition;
			public int ItemViewType { get; internal set; }
		}

		public abstract partial class LayoutManager
		{
			protected LayoutManager() { }
		}

		public abstract partial class ItemDecoration : Java.Lang.Object { }
	}

	public partial class LinearLayoutManager
	{
		public const int Horizontal = 0;
		public const int Vertical = 1;

		public LinearLayoutManager(Context context) : this(context, Vertical, false) { }
		public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; ReverseLayout = reverseLayout; }
		public int Orientation { get; set; }
		public bool ReverseLayout { get; set; }
	}

	public partial class GridLayoutManager : LinearLayoutManager
	{
		public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }
		public GridLayoutManager(Context context, int spanCount, int orientation, bool reverseLayout) : base(context, orientation, reverseLayout) { SpanCount = spanCount; }
		public int SpanCount { get; set; }
	}

	public partial class Toolbar
	{
		public Toolbar(Context context) : base(context) { }
		public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected Toolbar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public string Title { get; set; }
		public string Subtitle { get; set; }
	}
}
