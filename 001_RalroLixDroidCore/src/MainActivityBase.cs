// The switch that turns on TestFairy session logging and console output of Logger; the launcher activity's part is written with the app's start screen.
namespace RalroLix.Droid.Core
{
	public partial class MainActivityBase
	{
		public static bool TestFairyEnabled = false;
	}
}
