// Stand-in of the Java side of the pull-to-refresh library (in.dormetra.cube.views.ptr.PtrFrameLayout): refresh state, the handler it asks and tells, and the user's pull.
using System;
using Android.Views;
using DroidDevice;
using Java.Interop;

namespace AndroidLibraries.JavaSides
{
	[JavaSide]
	public static class PtrJavaSide
	{
		const string Frame = "in/dormetra/cube/views/ptr/PtrFrameLayout";
		const byte Init = 1, Prepare = 2, Loading = 3;

		sealed class PtrState
		{
			public IntPtr Handler;
			public byte Status = Init;
			public int DurationToClose = 200;
			public bool PinContent, PullToRefresh;
		}

		public static void Register ()
		{
			JavaSide.Register (Frame, "setPtrHandler.(Lin/dormetra/cube/views/ptr/PtrHandler;)V", (self, a) => self.State<PtrState> ().Handler = (IntPtr) a [0]);
			JavaSide.Register (Frame, "autoRefresh.()V", (self, a) => Start (self));
			JavaSide.Register (Frame, "autoRefresh.(Z)V", (self, a) => Start (self));
			JavaSide.Register (Frame, "autoRefresh.(ZI)V", (self, a) => Start (self));
			JavaSide.Register (Frame, "refreshComplete.()V", (self, a) => self.State<PtrState> ().Status = Init);
			JavaSide.Register (Frame, "isRefreshing.()Z", (self, a) => self.State<PtrState> ().Status == Loading);
			JavaSide.Register (Frame, "setDurationToClose.(I)V", (self, a) => self.State<PtrState> ().DurationToClose = (int) a [0]);
			JavaSide.Register (Frame, "getDurationToClose.()F", (self, a) => (float) self.State<PtrState> ().DurationToClose);
			JavaSide.Register (Frame, "setPinContent.(Z)V", (self, a) => self.State<PtrState> ().PinContent = (bool) a [0]);
			JavaSide.Register (Frame, "isPinContent.()Z", (self, a) => self.State<PtrState> ().PinContent);
			JavaSide.Register (Frame, "setPullToRefresh.(Z)V", (self, a) => self.State<PtrState> ().PullToRefresh = (bool) a [0]);
			JavaSide.Register (Frame, "isPullToRefresh.()Z", (self, a) => self.State<PtrState> ().PullToRefresh);
			JavaSide.Register (Frame, "getContentView.()Landroid/view/View;", (self, a) => Parts (self).Content);
			JavaSide.Register (Frame, "getHeaderView.()Landroid/view/View;", (self, a) => Parts (self).Header);
		}

		/// <summary>The user pulls the frame down and lets go: refreshes as autoRefresh does, when the frame is enabled and idle.</summary>
		public static bool Pull (View frame)
		{
			var self = frame == null ? null : JavaSide.Find (frame.Handle);
			if (self == null || !frame.Enabled || JavaSide.TypeOf (Frame)?.IsInstanceOfType (frame) != true)
				return false;
			return Start (self);
		}

		/// <summary>The header slides down, then the handler is asked whether to refresh and told to begin.</summary>
		static bool Start (JavaInstance self)
		{
			var state = self.State<PtrState> ();
			if (state.Status != Init)
				return false;
			state.Status = Prepare;
			UiLoop.Post (() => {
				if (state.Status != Prepare)
					return;
				var (content, header) = Parts (self);
				var can = state.Handler != IntPtr.Zero && JavaSide.Call (state.Handler, "checkCanDoRefresh",
					"(Lin/dormetra/cube/views/ptr/PtrFrameLayout;Landroid/view/View;Landroid/view/View;)Z", self.Handle, content, header) is true;
				state.Status = can ? Loading : Init;
				if (can)
					JavaSide.Call (state.Handler, "onRefreshBegin", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", self.Handle);
			});
			return true;
		}

		/// <summary>As the frame finds them after inflation: with two children the first is the header and the second the content.</summary>
		static (IntPtr Content, IntPtr Header) Parts (JavaInstance self)
		{
			if (!(self.Peer is ViewGroup group) || group.ChildCount == 0)
				return (IntPtr.Zero, IntPtr.Zero);
			if (group.ChildCount == 1)
				return (group.GetChildAt (0).Handle, IntPtr.Zero);
			return (group.GetChildAt (1).Handle, group.GetChildAt (0).Handle);
		}
	}
}
