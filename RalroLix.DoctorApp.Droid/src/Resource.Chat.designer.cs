// Resource ids of the chat that the generated designer lacks.
namespace RalroLix.DoctorApp.Droid
{
	public partial class Resource
	{
		public partial class Layout
		{
			public const int system_action_user_timer_ended = 2131930010;
			public const int system_action_doctor_timer_ended = 2131930011;
			public const int system_action_case_options = 2131930012;
		}

		public partial class Id
		{
			public const int imgViewAvatar = 2131930000;
			public const int frameActionButton = 2131930001;
			public const int imgViewFailedActionButton = 2131930002;
			public const int tvSystemActionMsg = 2131930020;
			public const int btnExtendForToken = 2131930021;
			public const int btnCloseAndRate = 2131930022;
			public const int btnExtendForFree = 2131930023;
			public const int btnImDone = 2131930024;
			public const int btnAcceptCase = 2131930025;
			public const int btnRejectCase = 2131930026;
			public const int action_end_session = 2131930031;
			public const int action_complaint = 2131930032;
			public const int action_abuse = 2131930033;
			public const int action_satisfaction_survey = 2131930034;
			public const int action_voip_call = 2131930035;
			public const int action_video_call = 2131930036;
		}

		public partial class Menu
		{
			public const int ConsultationChatMenu = 2131930030;
		}

		public partial class Color
		{
			public const int transparent = 2131930003;
			public const int notification_icon_bg_color = 2131930004;
		}

		public partial class String
		{
			public const int InformationProgressHUDMsg = 2131930040;
		}
	}
}
