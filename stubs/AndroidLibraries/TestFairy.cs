// Stand-in of the TestFairy binding (Com.Testfairy): no session is recorded, so logs go to the Android log and there is no session address.
namespace Com.Testfairy
{
	public partial class TestFairy : Java.Lang.Object
	{
		public static string SessionUrl => null;

		public static void Log(string tag, string message) => Android.Util.Log.Info(tag, message);
	}
}
