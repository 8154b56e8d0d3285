// Stand-in of android.view.animation: an animation started on a view tells its listener it started at once and ended after its duration, through the UI loop.
using Android.Content;
using Android.OS;

namespace Android.Views.Animations
{
	public abstract partial class Animation : Java.Lang.Object
	{
		public partial interface IAnimationListener : Android.Runtime.IJavaObject
		{
			void OnAnimationEnd(Animation animation);
			void OnAnimationRepeat(Animation animation);
			void OnAnimationStart(Animation animation);
		}

		IAnimationListener listener;

		public long Duration { get; set; }

		public void SetAnimationListener(IAnimationListener listener) => this.listener = listener;

		internal void Run()
		{
			listener?.OnAnimationStart(this);
			new Handler(Looper.MainLooper).PostDelayed(() => listener?.OnAnimationEnd(this), Duration);
		}
	}

	public partial class AlphaAnimation : Animation
	{
		public AlphaAnimation(float fromAlpha, float toAlpha)
		{
			FromAlpha = fromAlpha;
			ToAlpha = toAlpha;
		}

		public float FromAlpha { get; }
		public float ToAlpha { get; }
	}

	public static partial class AnimationUtils
	{
		/// <summary>The animation resource id as an animation of the platform's medium duration (400 ms).</summary>
		public static Animation LoadAnimation(Context context, int id) => new ResourceAnimation { ResourceId = id, Duration = 400 };

		sealed class ResourceAnimation : Animation
		{
			public int ResourceId { get; set; }
		}
	}
}
