// The core's resource ids for the start screens (launcher, sign in, sign up, forgot password, settings, web page, feedback): the numbers of the doctor app's Resource designer.
namespace RalroLix.Droid.Core
{
	public partial class Resource
	{
		public partial class Id
		{
			/// <summary>
			/// These are const fields, so every assembly that uses them has the number built in at
			/// compile time, and callers must be rebuilt after a value changes. The Id members here
			/// and those in Resource.cs form one nested class, so a name declared in both parts
			/// does not compile.
			/// </summary>
			public const int ArabicRow = 2131624412;
			public const int EnglishRow = 2131624409;
			public const int LogoutRow = 2131624392;
			public const int PrivacyRow = 2131624425;
			public const int ReportProblemRow = 2131624417;
			public const int SendFeedbackRow = 2131624419;
			public const int StepOneForgotPasswordContainer = 2131624324;
			public const int StepThreeForgotPasswordContainer = 2131624333;
			public const int StepTwoForgotPasswordContainer = 2131624329;
			public const int SupportRow = 2131624427;
			public const int TermsAndConditionsRow = 2131624423;
			public const int btnForgotPasswordChangePassword = 2131624339;
			public const int btnForgotPasswordSendVerificationPin = 2131624328;
			public const int btnLogin = 2131624436;
			public const int btnSave = 2131624148;
			/// <summary>
			/// WebViewActivity sets activity_with_fragment_default as its content and adds its
			/// WebViewFragment under this id. If the number does not match the view in that layout,
			/// the fragment manager finds no view to place the fragment in.
			/// </summary>
			public const int container = 2131624122;
			public const int done = 2131624384;
			public const int etDetailsValue = 2131624202;
			public const int etForgotPasswordConfirmPassword = 2131624338;
			public const int etForgotPasswordEmailAddress = 2131624327;
			public const int etForgotPasswordPassword = 2131624336;
			public const int etPassword = 2131624435;
			public const int etTitleValue = 2131624200;
			public const int etUserName = 2131624434;
			public const int header_web_view_frame = 2131624479;
			/// <summary>
			/// FindViewById with an id that the inflated layout does not contain returns null
			/// rather than throwing. A wrong number here only shows up later, when the missing view
			/// is used.
			/// </summary>
			public const int imgViewArabicSettingsCheckmark = 2131624414;
			public const int imgViewEnglishSettingsCheckmark = 2131624411;
			public const int next = 2131624385;
			public const int pager = 2131624380;
			public const int paymentContainer = 2131624394;
			public const int signupButton = 2131624439;
			public const int skip = 2131624382;
			public const int tvDetailsLabel = 2131624201;
			public const int tvDidntRecivePin = 2131624332;
			public const int tvForgotPasswordEnterPinCode = 2131624330;
			public const int tvGetOtherApp = 2131624442;
			public const int tvNotStakeholder = 2131624441;
			public const int tvTitleLabel = 2131624199;
			public const int tvVersionInfo = 2131624429;
			public const int txt_forgot_password_pin_entry = 2131624331;
			public const int webview = 2131624480;
			public const int welcome_01 = 2131624388;
		}

		public partial class Layout
		{
			/// <summary>
			/// SetContentView and the layout inflater take these numbers. A number that names no
			/// layout in the app throws a resource-not-found error when the screen is built.
			/// </summary>
			public const int activity_with_fragment_default = 2130903068;
			public const int feedback_form_base = 2130903133;
			public const int forgot_password_activity = 2130903134;
			public const int product_tour_activity = 2130903168;
			public const int product_tour_fragment_template = 2130903169;
			public const int settings_activity = 2130903173;
			public const int signin_activity = 2130903175;
			public const int splash_activity = 2130903180;
			public const int web_fragment_base = 2130903185;
		}
	}
}
