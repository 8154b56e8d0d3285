using System;
using Android.Runtime;
using Android.Views;
using IN.Dormetra.Cube.Views.Ptr;

namespace RalroLix.Droid.Core
{
	/// <summary>
	/// A fragment whose content sits in a pull-to-refresh frame; the subclass inflates rootView, finds mPtrFrame in it,
	/// calls ConfigurePtrRefresh and loads its data in OnRefreshBegin (first when its view is there).
	/// </summary>
	public abstract class RefreshableFragmentBase : Android.Support.V4.App.Fragment, IPtrHandler
	{
		protected View rootView;
		protected PtrFrameLayout mPtrFrame;

		protected RefreshableFragmentBase()
		{
		}

		protected RefreshableFragmentBase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>The first load starts as soon as the fragment's view is there.</summary>
		public override void OnActivityCreated(Android.OS.Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);
			mPtrFrame?.AutoRefresh();
		}

		protected virtual void ConfigurePtrRefresh()
		{
			mPtrFrame.SetPtrHandler(this);
		}

		public virtual bool CheckCanDoRefresh(PtrFrameLayout frame, View content, View header)
		{
			// The content is refreshed from its top, which is where a pull starts.
			return true;
		}

		/// <summary>A fragment with nothing to reload ends the pull at once.</summary>
		public virtual void OnRefreshBegin(PtrFrameLayout frame)
		{
			frame.RefreshComplete();
		}
	}
}
