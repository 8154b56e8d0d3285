// The core's resource ids for the profile screens and the doctor browser: the numbers of the doctor app's Resource designer.
namespace RalroLix.Droid.Core
{
	public partial class Resource
	{
		public partial class Drawable
		{
			/// <summary>
			/// PhotoBrowserActivity shows this drawable while a remote photo loads or when it is
			/// missing.
			/// </summary>
			public const int profileempty = 2130837926;
			/// <summary>
			/// Consts are compiled into the code that reads them, so a change to any value here
			/// needs that code rebuilt.
			/// </summary>
			public const int selectable_item_background_general = 2130837934;
		}

		public partial class Id
		{
			/// <summary>
			/// Every id below must equal the one the built app generates; otherwise FindViewById
			/// returns null and the screen fails when it first uses the view.
			/// </summary>
			public const int HeaderContainer = 2131624342;
			public const int ImgViewMediaPreview = 2131624303;
			public const int actionbar_stub = 2131624300;
			public const int btnSeeAll = 2131624346;
			public const int cardView = 2131624307;
			public const int categorySliderContainer = 2131624136;
			public const int categorySliderList = 2131624137;
			public const int ccStatusRoot = 2131624297;
			public const int imgArrow = 2131624138;
			public const int imgButton = 2131624135;
			public const int imgViewHeaderIcon = 2131624343;
			/// <summary>
			/// The full-screen photo view that PhotoBrowserActivity fills from a local file or from
			/// S3.
			/// </summary>
			public const int imgViewPhoto = 2131920004;
			public const int imgViewProfile = 2131624198;
			public const int imgViewRecommender = 2131624310;
			public const int imgViewStatus = 2131624182;
			public const int imgViewStatusCC = 2131624298;
			/// <summary>
			/// A view found by this id in a scrolling screen can be MapHelper.ScrollableMapView,
			/// which keeps the list from taking the map's gestures.
			/// </summary>
			public const int mapView = 2131624305;
			public const int menu_info = 2131624491;
			public const int menu_reload = 2131624490;
			public const int profileSectionLinearLayout = 2131624309;
			public const int ratingBar = 2131624290;
			/// <summary>
			/// A grid under this id can use RalroLixGridLayoutManager, which never scrolls
			/// vertically itself.
			/// </summary>
			public const int recyclerView = 2131624344;
			public const int toolbar = 2131624340;
			public const int tvAddress = 2131624306;
			public const int tvCountry = 2131624291;
			public const int tvHeaderTitle = 2131624140;
			public const int tvName = 2131624216;
			public const int tvRecommenderName = 2131624311;
			public const int tvRecommenderText = 2131624312;
			public const int tvSectionTitle = 2131624308;
			public const int tvSpecialty = 2131624289;
			public const int tvStatusCCText = 2131624299;
			public const int tvStatusText = 2131624296;
		}

		public partial class Layout
		{
			/// <summary>
			/// A layout id that the built app lacks makes inflating it throw
			/// Resources.NotFoundException.
			/// </summary>
			public const int categoryslider_itemlayout = 2130903072;
			public const int doctor_category_list_fragment = 2130903118;
			public const int doctor_category_list_itemlayout = 2130903119;
			public const int doctor_profile_base_header = 2130903121;
			public const int doctor_profile_fragment = 2130903124;
			public const int doctor_profile_mediaintro_itemlayout = 2130903125;
			public const int doctor_profile_practicedetail_itemlayout = 2130903127;
			public const int doctor_profile_sectionlayout = 2130903128;
			public const int doctor_profile_testimonial_itemlayout = 2130903129;
			public const int doctorbrowser_fragment = 2130903130;
			public const int medicalcategoryhome_fragment = 2130903136;
			public const int medicalcategoryhome_itemlayout = 2130903137;
			/// <summary>
			/// PhotoBrowserActivity's content view; the misspelt name must stay as it is, matching
			/// the resource.
			/// </summary>
			public const int photo_broswer_activity = 2130903163;
		}

		public partial class Menu
		{
			/// <summary>
			/// Menu ids follow the same rule: the value must match the built app's menu resource,
			/// or inflating the menu throws.
			/// </summary>
			public const int doctor_browser_menu = 2131820546;
		}
	}
}
