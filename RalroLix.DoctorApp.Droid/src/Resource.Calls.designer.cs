// Resource ids of the call screens that the generated designer lacks.
namespace RalroLix.DoctorApp.Droid
{
	public partial class Resource
	{
		public partial class Color
		{
			public const int call_green = 2131940000;
		}
	}
}
