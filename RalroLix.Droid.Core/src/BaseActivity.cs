// The common base of the app's plain screens: the action bar's up (home) button goes back by finishing the screen.
using Android.Support.V7.App;
using Android.Views;

namespace RalroLix.Droid.Core
{
	public class BaseActivity : AppCompatActivity
	{
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == Android.Resource.Id.Home)
			{
				Finish();
				return true;
			}
			return base.OnOptionsItemSelected(item);
		}
	}
}
