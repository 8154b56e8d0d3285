// The product tour: one page a picture of ProductTourImages, Next to turn it, Skip or Done (on the last page) to end it at TutuorialEndActivityClass.
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

namespace RalroLix.Droid.Core
{
	/// <summary>
	/// The subclass fills ProductTourImages and TutuorialEndActivityClass before base.OnCreate,
	/// because OnCreate gives the pager its adapter and sets the buttons from the image count; the
	/// pager is told of no later change.
	/// </summary>
	public class ProductTourActivityBase : AppCompatActivity
	{
		/// <summary>The preference that says the tour was seen to its end (or skipped), so the launcher shows it only once.</summary>
		public const string TourSeenPreferenceKey = "ProductTourSeen";

		/// <summary>
		/// One drawable resource id per page, in page order.
		/// </summary>
		public List<int> ProductTourImages = new List<int>();
		public Java.Lang.Class TutuorialEndActivityClass { get; set; }

		ViewPager pager;
		View next, done;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.product_tour_activity);
			pager = FindViewById<ViewPager>(Resource.Id.pager);
			next = FindViewById(Resource.Id.next);
			done = FindViewById(Resource.Id.done);
			pager.Adapter = new TourAdapter(this);
			// Fires for swipes and for Next alike, so the buttons follow the page either way.
			pager.PageSelected += (s, e) => ShowButtons();
			// Next is hidden on the last page, so this only moves within the pages.
			next.Click += (s, e) => pager.SetCurrentItem(pager.CurrentItem + 1, true);
			done.Click += (s, e) => EndTour();
			FindViewById(Resource.Id.skip).Click += (s, e) => EndTour();
			ShowButtons();
		}

		void ShowButtons()
		{
			// With 3 images, page index 2 is the last and shows Done. With none, -1 never matches,
			// so Next stays and only Skip ends the tour.
			bool last = pager.CurrentItem == ProductTourImages.Count - 1;
			next.Visibility = last ? ViewStates.Gone : ViewStates.Visible;
			done.Visibility = last ? ViewStates.Visible : ViewStates.Gone;
		}

		void EndTour()
		{
			// Stored before leaving so the launcher, which compares this key to "1", skips the
			// tour from then on.
			AppPreferencesHelper.Put(TourSeenPreferenceKey, "1");
			StartActivity(new Intent(this, TutuorialEndActivityClass));
			// Finishing takes the tour off the back stack, so Back does not return to it.
			Finish();
		}

		class TourAdapter : PagerAdapter
		{
			readonly ProductTourActivityBase activity;

			public TourAdapter(ProductTourActivityBase activity)
			{
				this.activity = activity;
			}

			public override int Count => activity.ProductTourImages.Count;

			/// <summary>
			/// The page object is the inflated view itself, as InstantiateItem returns it.
			/// </summary>
			public override bool IsViewFromObject(View view, Java.Lang.Object @object) => view == @object;

			public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
			{
				var page = activity.LayoutInflater.Inflate(Resource.Layout.product_tour_fragment_template, container, false);
				page.FindViewById<ImageView>(Resource.Id.welcome_01).SetImageResource(activity.ProductTourImages[position]);
				// The adapter must add the page to the container itself; DestroyItem removes it
				// again.
				container.AddView(page);
				return page;
			}

			public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
			{
				container.RemoveView((View)@object);
			}
		}
	}
}
