// Resource names of the start screens that the generated designer lacks (new numbers from 2131900000).
namespace RalroLix.DoctorApp.Droid
{
	public partial class Resource
	{
		public partial class Drawable
		{
			public const int tutorial_screen1 = 2131900000;
			public const int tutorial_screen2 = 2131900001;
			public const int tutorial_screen3 = 2131900002;
			public const int tutorial_screen4 = 2131900003;
			public const int tutorial_screen5 = 2131900004;
		}
	}
}
