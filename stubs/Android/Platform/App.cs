// Stand-in of the platform (non-support) fragment and action-bar tab types: fragments are made from their class name; tab transactions are the action bar's.
namespace Android.App
{
	public partial class Fragment
	{
		/// <summary>A new instance of the fragment class with the given Java name.</summary>
		public static Fragment Instantiate(Android.Content.Context context, string fname) =>
			(Fragment)System.Activator.CreateInstance(Java.Lang.Class.ForName(fname).ManagedType);
	}

	public abstract partial class FragmentTransaction : Java.Lang.Object
	{
		public abstract FragmentTransaction Add(int containerViewId, Fragment fragment, string tag);
		public abstract FragmentTransaction Attach(Fragment fragment);
		public abstract FragmentTransaction Detach(Fragment fragment);
	}

	public abstract partial class ActionBar : Java.Lang.Object
	{
		public partial interface ITabListener : Android.Runtime.IJavaObject
		{
			void OnTabReselected(Tab tab, FragmentTransaction ft);
			void OnTabSelected(Tab tab, FragmentTransaction ft);
			void OnTabUnselected(Tab tab, FragmentTransaction ft);
		}

		public abstract partial class Tab : Java.Lang.Object
		{
		}
	}
}
