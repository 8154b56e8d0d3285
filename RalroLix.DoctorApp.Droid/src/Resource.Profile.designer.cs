// Resource ids of the profile screens and the doctor browser that the designer lacks.
namespace RalroLix.DoctorApp.Droid
{
	public partial class Resource
	{
		public partial class Id
		{
			public const int action_settings = 2131920000;
			public const int btn_change_status = 2131920001;
			public const int btn_edit = 2131920002;
			public const int frame_fragment_container = 2131920003;
			public const int imgViewPhoto = 2131920004;
		}

		public partial class Layout
		{
			public const int layout_docprofileviewcolleague_actionbar = 2131920005;
			public const int layout_docprofileviewstatus_actionbar = 2131920006;
			public const int layout_fragment_container = 2131920007;
		}

		public partial class Menu
		{
			public const int settings_general = 2131920008;
		}
	}
}
