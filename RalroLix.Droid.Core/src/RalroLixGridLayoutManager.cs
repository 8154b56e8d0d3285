// The grid of the doctor browser's category pages: a fixed number of columns inside a page that the pager scrolls, so the grid itself never scrolls vertically.
using Android.Content;
using Android.Support.V7.Widget;

namespace RalroLix.Droid.Core
{
	public class RalroLixGridLayoutManager : GridLayoutManager
	{
		public RalroLixGridLayoutManager(Context context, int spanCount) : base(context, spanCount)
		{
		}

		public override bool CanScrollVertically() => false;
	}
}
