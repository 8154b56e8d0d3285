using System.Collections.Generic;
using Android.Support.V4.App;

namespace RalroLix.Droid.Core
{
	/// <summary>
	/// Pages of fragments, each with the title its tab shows and the item id its fragment is kept under.
	/// </summary>
	public class ViewPagerAdapter<T> : FragmentPagerAdapter where T : Fragment
	{
		readonly List<T> fragments = new List<T>();
		readonly List<long> itemIds = new List<long>();
		readonly List<Java.Lang.String> titles = new List<Java.Lang.String>();

		public ViewPagerAdapter(FragmentManager manager) : base(manager)
		{
		}

		public void AddFragment(T fragment, int itemId, Java.Lang.String title)
		{
			fragments.Add(fragment);
			itemIds.Add(itemId);
			titles.Add(title);
		}

		public override int Count => fragments.Count;

		public override Fragment GetItem(int position)
		{
			return fragments[position];
		}

		public override long GetItemId(int position)
		{
			return itemIds[position];
		}

		public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
		{
			return titles[position];
		}
	}
}
