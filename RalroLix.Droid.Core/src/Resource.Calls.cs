// The core's resource ids for the voice and video call screens: the numbers of the doctor app's Resource designer.
namespace RalroLix.Droid.Core
{
	public partial class Resource
	{
		public partial class Color
		{
			/// <summary>
			/// These are consts, so their values are compiled into the code that reads them; after
			/// a change that code must be rebuilt to see it.
			/// </summary>
			public const int call_green = 2131940000;
		}

		public partial class Layout
		{
			/// <summary>
			/// A layout id that the built app lacks makes inflating it throw, so these must equal
			/// the ids its build generates.
			/// </summary>
			public const int video_call_activity = 2130903182;
			public const int voice_call_activity = 2130903184;
		}

		public partial class Id
		{
			/// <summary>
			/// A wrong view id here makes FindViewById return null, and the call screen fails on
			/// first use.
			/// </summary>
			public const int btnAccept = 2131624471;
			public const int btnCamera = 2131624470;
			public const int btnMicrophone = 2131624469;
			public const int btnMinimize = 2131624467;
			public const int btnReject = 2131624472;
			public const int btnSpeaker = 2131624468;
			public const int CallActionsViewHolder = 2131624466;
			public const int CallOptionsViewHolder = 2131624465;
			public const int imgUserProfile = 2131624462;
			public const int publisherview = 2131624461;
			public const int subscriberview = 2131624460;
			public const int tvCallStatus = 2131624464;
			public const int tvInfo = 2131624217;
			public const int tvUserName = 2131624463;
		}
	}
}
