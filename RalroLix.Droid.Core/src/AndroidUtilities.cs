/*
 * Caches screen metrics for the app and converts dp values to pixels. The static constructor reads
 * the display density and the display size once, before any static member is first used.
 * CheckDisplaySize can be called again to refresh displaySize in place; on any failure it leaves
 * the previous value, which starts at 0 by 0.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Java.Lang.Reflect;

namespace RalroLix.Droid.Core
{
	public class AndroidUtilities
	{
		public static float density = 1;
		public static int statusBarHeight = 0;
		public static Point displaySize = new Point();
		static AndroidUtilities()
		{
			density = MainApplicationBase.App.Resources.DisplayMetrics.Density;
			CheckDisplaySize();
		}

		/// <summary>
		/// Rounds up: with density 1.5, 10 gives 15, and 3 gives 5 because 4.5 is ceiled.
		/// </summary>
		public static int Dp(float value)
		{
			return (int)Math.Ceiling(density * value);
		}


		public static void CheckDisplaySize()
		{
			try
			{
				IWindowManager manager = (IWindowManager)MainApplicationBase.App.GetSystemService(Context.WindowService);
				if (manager != null)
				{
					Display display = manager.DefaultDisplay;
					if (display != null)
					{
						if ((int)Build.VERSION.SdkInt < 13)
						{
							displaySize.Set(display.Width, display.Height);
						}
						else
						{
							display.GetSize(displaySize);
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Reads the bottom stable inset by reflection on the View's mAttachInfo field and that
		/// object's mStableInsets field. It returns 0 for a null view, on Lollipop, when the attach
		/// info is null, or when any reflection step fails.
		/// </summary>
		public static int GetViewInset(View view)
		{
			if (view == null || Build.VERSION.SdkInt == BuildVersionCodes.Lollipop)
			{
				return 0;
			}
			try
			{
				Field _AttachInfo = Java.Lang.Class.FromType(typeof(View)).GetDeclaredField("mAttachInfo");
				_AttachInfo.Accessible = true;
				var attachInfo = _AttachInfo.Get(view);
				if (attachInfo != null)
				{
					Field stableInsets = attachInfo.Class.GetDeclaredField("mStableInsets");
					stableInsets.Accessible = true;
					return ((Rect)stableInsets.Get(attachInfo)).Bottom;
				}
			}
			catch (Exception)
			{
			}
			return 0;
		}

	}
}
