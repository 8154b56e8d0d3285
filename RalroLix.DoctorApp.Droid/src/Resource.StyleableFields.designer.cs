#pragma warning disable 1591

namespace RalroLix.DoctorApp.Droid
{
	public partial class Resource
	{
		public partial class Styleable
		{
			// The arrays that the static constructor in Resource.Styleable.designer.cs fills.
			public static int[] ActionBar, ActionBarLayout, ActionMenuItemView, ActionMode, ActivityChooserView, AlertDialog, AnimatedStateListDrawableCompat, AnimatedStateListDrawableItem, AnimatedStateListDrawableTransition, AppBarLayout, AppBarLayoutStates, AppBarLayout_Layout, AppCompatImageView, AppCompatSeekBar, AppCompatTextHelper, AppCompatTextView, AppCompatTheme, BottomAppBar, BottomNavigationView, BottomSheetBehavior_Layout, ButtonBarLayout, CardView, Chip, ChipGroup, CollapsingToolbarLayout, CollapsingToolbarLayout_Layout, ColorStateListItem, CompoundButton, CoordinatorLayout, CoordinatorLayout_Layout, CustomFonts, DesignTheme, DrawerArrowToggle, FloatingActionButton, FloatingActionButton_Behavior_Layout, FlowLayout, FontFamily, FontFamilyFont, ForegroundLinearLayout, GradientColor, GradientColorItem, LinearLayoutCompat, LinearLayoutCompat_Layout, ListPopupWindow, LoadingImageView, MapAttrs, MaterialButton, MaterialCardView, MaterialComponentsTheme, MenuGroup, MenuItem, MenuView, NavigationView, PinEntryEditText, PopupWindow, PopupWindowBackgroundState, PtrClassicHeader, PtrFrameLayout, RecycleListView, RecyclerView, RoundedImageView, ScrimInsetsFrameLayout, ScrollingViewBehavior_Layout, SearchView, SegmentedGroup, SignInButton, Snackbar, SnackbarLayout, Spinner, StateListDrawable, StateListDrawableItem, SwitchCompat, TabItem, TabLayout, TextAppearance, TextInputLayout, ThemeEnforcement, Toolbar, View, ViewBackgroundHelper, ViewPager, ViewStubCompat, com_facebook_like_view, com_facebook_login_view, com_facebook_profile_picture_view;
		}
	}
}
