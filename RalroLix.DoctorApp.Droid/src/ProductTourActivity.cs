/*
 * Prepares the doctor app's full-screen tutorial by listing five tutorial images and naming
 * SignInActivity as where the tour ends, then hands off to the base activity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;

using Java.Lang;

using RalroLix.Droid.Core;

namespace RalroLix.DoctorApp.Droid
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/TutorialTheme")]
    public class ProductTourActivity : ProductTourActivityBase
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Android requires requestWindowFeature before setContentView, so the window is
            // configured ahead of base.OnCreate.
            RequestWindowFeature(WindowFeatures.NoTitle);
            Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);

            // Images are added in display order, screen 1 through screen 5.
            ProductTourImages.Add(Resource.Drawable.tutorial_screen1);
            ProductTourImages.Add(Resource.Drawable.tutorial_screen2);
            ProductTourImages.Add(Resource.Drawable.tutorial_screen3);
            ProductTourImages.Add(Resource.Drawable.tutorial_screen4);
            ProductTourImages.Add(Resource.Drawable.tutorial_screen5);

            TutuorialEndActivityClass = Class.FromType(typeof(SignInActivity));
            // Called last so the images and end class are already set when the base runs.
            base.OnCreate(savedInstanceState);
        }
    }
}
