// The core's resource ids for the chat: the numbers of the doctor app's Resource designer.
namespace RalroLix.Droid.Core
{
	public partial class Resource
	{
		public partial class Layout
		{
			/// <summary>
			/// Consts like these are copied into the code that uses them at build time; a changed
			/// value reaches it only on rebuild.
			/// </summary>
			public const int system_action_user_timer_ended = 2131930010;
			public const int system_action_doctor_timer_ended = 2131930011;
			public const int system_action_case_options = 2131930012;
		}

		public partial class Id
		{
			/// <summary>
			/// Each must equal the built app's id, or FindViewById returns null.
			/// </summary>
			public const int tvSystemActionMsg = 2131930020;
			public const int btnExtendForToken = 2131930021;
			public const int btnCloseAndRate = 2131930022;
			public const int btnExtendForFree = 2131930023;
			public const int btnImDone = 2131930024;
			public const int btnAcceptCase = 2131930025;
			public const int btnRejectCase = 2131930026;
		}

		public partial class String
		{
			/// <summary>
			/// A string id the built app lacks makes Resources.GetString throw.
			/// </summary>
			public const int ChatDisconnectedErrorMsg = 2131362134;
		}
	}
}
