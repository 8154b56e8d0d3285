/*
 * Points the shared doctor browser at this app's screens by giving it the Java class names of the
 * colleague profile activity and the category list activity, both set in the constructor before
 * any lifecycle call.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;

namespace RalroLix.DoctorApp.Droid
{
    public class DoctorBrowserFragment : RalroLix.Droid.Core.DoctorBrowserFragmentBase
    {
        public DoctorBrowserFragment()
        {
            DoctorProfileClassType = Java.Lang.Class.FromType(typeof(DoctorProfileColleagueViewActivity)).Name;
            CategoryDetailClassType = Java.Lang.Class.FromType(typeof(DoctorCategoryListActivity)).Name;
        }
    }
}
