// The core's resource ids for the home screen (tab bar, consultation list, notifications): the numbers of the doctor app's Resource designer.
namespace RalroLix.Droid.Core
{
	public partial class Resource
	{
		public partial class Layout
		{
			/// <summary>
			/// custom_tab is what ConfigureTab inflates for each tab; hometabbar_activity is the
			/// home screen's content view.
			/// </summary>
			public const int cliniclist_fragment = 2130903090;
			public const int custom_tab = 2130903101;
			public const int hometabbar_activity = 2130903135;
			/// <summary>
			/// The notification list fragment inflates these two for its screen and its rows.
			/// </summary>
			public const int notification_list_fragment = 2130903148;
			public const int notification_list_itemlayout = 2130903149;
		}

		public partial class Id
		{
			/// <summary>
			/// empty1 becomes the list's empty view; emptyTitle gets the empty-state text.
			/// </summary>
			public const int empty1 = 2131624229;
			public const int emptyDescription = 2131624232;
			public const int emptyTitle = 2131624231;
			public const int icon = 2131624077;
			public const int imgViewIcon = 2131624352;
			public const int list = 2131624228;
			public const int rowItemContainer = 2131624351;
			public const int segment_accepted = 2131910001;
			public const int segment_closed = 2131910002;
			public const int segment_waiting_confirmation = 2131910000;
			public const int segmentedGroupOptions = 2131624222;
			/// <summary>
			/// The notification fragment finds its pull-to-refresh frame under this id.
			/// </summary>
			public const int store_house_ptr_frame = 2131624227;
			/// <summary>
			/// tab_title and icon are set inside each custom tab by ConfigureTab.
			/// </summary>
			public const int tab_badge = 2131624272;
			public const int tab_title = 2131624271;
			/// <summary>
			/// Both HomeTabBarActivityBase and the notification fragment find the tab bar by this
			/// id; if they differ, the badge is not updated.
			/// </summary>
			public const int tabs = 2131624341;
			public const int tvNotificationText = 2131624353;
			public const int tvNotificationTime = 2131624354;
			/// <summary>
			/// HomeTabBarActivityBase finds its pager by this id and hands it to SetupViewPager.
			/// </summary>
			public const int viewpager = 2131624313;
		}
	}
}
