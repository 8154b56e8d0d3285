// The core's generated resource ids: the numbers of the doctor app's Resource designer for the same names.
namespace RalroLix.Droid.Core
{
	public partial class Resource
	{
		public partial class Animation
		{
			public const int fab_out = 2130968576;
		}

		public partial class Id
		{
			public const int action_bar = 2131624105;
		}

		public partial class Style
		{
			public const int RalroLixActivityDialogTheme = 2131558400;
		}
	}
}
