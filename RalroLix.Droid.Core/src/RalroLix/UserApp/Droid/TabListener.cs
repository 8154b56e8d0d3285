/*
 * Action bar tab listener that shows a fragment of type T for its tab. The fragment is created and
 * added to the activity's content container on the first selection. It is detached when the tab is
 * unselected and re-attached on later selections, so one instance, with its state, is reused.
 */
using System;
using Android.OS;
using Java.Lang;


namespace RalroLix.UserApp.Droid
{
	public class TabListener<T> : Java.Lang.Object, Android.App.ActionBar.ITabListener where T : Android.App.Fragment
	{
		/// <summary>
		/// Null until the first selection; after that, the same instance is reused.
		/// </summary>
		private Android.App.Fragment m_fragment;
		private readonly Android.App.Activity m_activity;
		private readonly string m_tag;
		private readonly T m_fragmentType;

		public TabListener(Android.App.Activity activity, string tag)
		{
			m_activity = activity;
			m_tag = tag;
		}

		public void OnTabSelected(Android.App.ActionBar.Tab tab, Android.App.FragmentTransaction ft)
		{
			if (m_fragment == null)
			{
				// create the fragment and add it to the activity's state.
				m_fragment = Android.App.Fragment.Instantiate(m_activity, Class.FromType(typeof(T)).Name);
				ft.Add(Android.Resource.Id.Content, m_fragment, m_tag);
			}
			else
			{
				// re-attach it to the activity
				ft.Attach(m_fragment);
			}
		}

		public void OnTabUnselected(Android.App.ActionBar.Tab tab, Android.App.FragmentTransaction ft)
		{
			if (m_fragment != null)
			{
				// detach its view
				ft.Detach(m_fragment);
			}
		}

		public void OnTabReselected(Android.App.ActionBar.Tab tab, Android.App.FragmentTransaction ft)
		{
		}
	}
}
