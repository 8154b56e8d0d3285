// Resource ids of the home screen (tab bar, consultation list, notifications) that the designer lacks.
namespace RalroLix.DoctorApp.Droid
{
	public partial class Resource
	{
		public partial class Id
		{
			public const int segment_waiting_confirmation = 2131910000;
			public const int segment_accepted = 2131910001;
			public const int segment_closed = 2131910002;
			public const int txt_session = 2131910003;
			public const int txt_created_date = 2131910004;
			public const int txt_customer_name = 2131910005;
			public const int txt_customer_extra_details = 2131910006;
			public const int img_photo = 2131910007;
			public const int container_badges = 2131910008;
			public const int Button_State = 2131910009;
			public const int Button_Followup = 2131910010;
			public const int Button_Action = 2131910011;
		}

		public partial class Layout
		{
			public const int list_item_clinic_home = 2131910012;
			public const int container = 2131910020;
		}

		public partial class Drawable
		{
			public const int settings = 2131910013;
			public const int home_icn = 2131910014;
			public const int notification_icn = 2131910015;
			public const int placeholder_default_female_round = 2131910016;
		}

		public partial class String
		{
			public const int HJSettingsTabName = 2131910017;
			public const int HJHomeListTabName = 2131910018;
			public const int HJNotificationTabName = 2131910019;
		}
	}
}
