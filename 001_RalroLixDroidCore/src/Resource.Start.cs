// The core's resource ids for the start screens (launcher, sign in, sign up, forgot password, settings, web page, feedback): the numbers of 003's Resource designer.
namespace RalroLix.Droid.Core
{
	public partial class Resource
	{
		public partial class Layout
		{
			public const int activity_with_fragment_default = 2130903068;
			public const int forgot_password_activity = 2130903134;
			public const int web_fragment_base = 2130903185;
		}

		public partial class Id
		{
			public const int StepOneForgotPasswordContainer = 2131624324;
			public const int StepThreeForgotPasswordContainer = 2131624333;
			public const int StepTwoForgotPasswordContainer = 2131624329;
			public const int btnForgotPasswordChangePassword = 2131624339;
			public const int btnForgotPasswordSendVerificationPin = 2131624328;
			public const int container = 2131624122;
			public const int etForgotPasswordConfirmPassword = 2131624338;
			public const int etForgotPasswordEmailAddress = 2131624327;
			public const int etForgotPasswordPassword = 2131624336;
			public const int header_web_view_frame = 2131624479;
			public const int tvDidntRecivePin = 2131624332;
			public const int tvForgotPasswordEnterPinCode = 2131624330;
			public const int txt_forgot_password_pin_entry = 2131624331;
			public const int webview = 2131624480;
		}
	}
}
