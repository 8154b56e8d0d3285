// The pager adapter of a list of fragments that can be cleared and refilled; pages that leave the pager are removed.
using System.Collections.Generic;
using Android.Support.V4.App;

namespace RalroLix.Droid.Core
{
	public class ViewPagerStateAdapter : FragmentStatePagerAdapter
	{
		readonly List<Fragment> fragments = new List<Fragment>();

		public ViewPagerStateAdapter(FragmentManager fm) : base(fm)
		{
		}

		public override int Count => fragments.Count;

		public override Fragment GetItem(int position) => fragments[position];

		public void AddFragment(Fragment fragment) => fragments.Add(fragment);

		public void ClearFragments() => fragments.Clear();
	}
}
