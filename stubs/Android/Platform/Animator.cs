// Stand-in of android.animation: a property animator sets the target's property to its last value once its duration has passed on the UI loop.
using System;
using System.Reflection;
using Android.OS;

namespace Android.Animation
{
	public partial interface ITimeInterpolator : Android.Runtime.IJavaObject
	{
	}

	public abstract partial class Animator : Java.Lang.Object
	{
	}

	public partial class StateListAnimator : Java.Lang.Object
	{
	}

	public sealed partial class ObjectAnimator : Animator
	{
		Java.Lang.Object target;
		string propertyName;
		int[] values;
		long duration = 300;

		public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values) =>
			new ObjectAnimator { target = target, propertyName = propertyName, values = values };

		public ObjectAnimator SetDuration(long duration)
		{
			this.duration = duration;
			return this;
		}

		/// <summary>
		/// Ignored here; Android paces the animation with it.
		/// </summary>
		public void SetInterpolator(ITimeInterpolator value)
		{
		}

		public void Start()
		{
			var property = target.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			if (property == null)
				throw new Java.Lang.IllegalArgumentException("No property " + propertyName + " on " + target.GetType().Name);
			// Sets only the last value after the duration, while Android animates through the
			// values.
			new Handler(Looper.MainLooper).PostDelayed(() => property.SetValue(target, values[values.Length - 1]), duration);
		}
	}
}

namespace Android.Views.Animations
{
	public partial class DecelerateInterpolator : Java.Lang.Object, Android.Animation.ITimeInterpolator
	{
	}
}
