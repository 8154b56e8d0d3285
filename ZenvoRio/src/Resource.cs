// ZenvoRio's generated resource ids: the numbers of the app's Resource designer for the same names.
namespace ZenvoRio
{
	public partial class Resource
	{
		public partial class Layout
		{
			/// <summary>
			/// Ids of the layout files; each constant must equal the id the resource compiler gave
			/// the layout of that name, because inflating a number that matches no layout throws
			/// Resources.NotFoundException, and a number that matches another layout loads that one
			/// instead.
			/// </summary>
			public const int chat_main_activity = 2130903075;
			public const int chat_media_audio_layout = 2130903076;
			public const int chat_media_diagnosis_layout = 2130903077;
			public const int chat_media_leaflet_layout = 2130903078;
			public const int chat_media_photo_layout = 2130903079;
			public const int chat_media_video_layout = 2130903080;
			public const int chat_message_layout = 2130903081;
			public const int chat_system_msg_layout = 2130903082;
			public const int chat_typing_layout = 2130903084;
			public const int datepicker_spinner_mode = 2130903102;
			public const int view_record_voice_state = 2130903183;
		}

		public partial class Id
		{
			/// <summary>
			/// Ids of views declared inside those layouts, looked up with FindViewById on an
			/// inflated view; the search covers only that view's own hierarchy, so it returns null
			/// when the id is not there. Being const, each number is copied into the calling code
			/// when it compiles, so a changed value reaches callers only after they are rebuilt.
			/// </summary>
			public const int bottom_toolbar = 2131624153;
			public const int btnDone = 2131624275;
			public const int bubbleLayoutContainer = 2131624180;
			public const int chatRowContainer = 2131624179;
			public const int chat_edit_text1 = 2131624157;
			public const int chat_layout = 2131624149;
			public const int chat_list_view = 2131624154;
			public const int datePickerCtrl = 2131624274;
			public const int emojiButton = 2131624156;
			public const int enter_chat1 = 2131624160;
			public const int frameActionButton = 2131930001;
			public const int imgMediaItemDiagnosisIcon = 2131624167;
			public const int imgViewAvatar = 2131930000;
			public const int imgViewFailedActionButton = 2131930002;
			public const int imgViewItemMedia = 2131624175;
			public const int imgViewStatus = 2131624182;
			public const int mediaActionsContainer = 2131624189;
			public const int mediaItemAudioBarContainer = 2131624162;
			public const int mediaItemDiagnosisDivider = 2131624168;
			public const int mediaItemLeafletDivider = 2131624173;
			public const int mediaItemLoaderContainer = 2131624163;
			public const int mediaItemLoaderProgressBar = 2131624164;
			public const int media_item_stub = 2131624186;
			public const int media_seekbar = 2131624127;
			public const int pause = 2131624125;
			public const int photoButton = 2131624158;
			public const int play = 2131624124;
			public const int PROGRESS_BAR = 2131624151;
			public const int record_state_image = 2131624474;
			public const int record_state_text = 2131624477;
			public const int record_state_view = 2131624155;
			public const int release_state_text = 2131624478;
			public const int remain_seconds = 2131624476;
			public const int run_time = 2131624128;
			public const int SessionTimerLabel = 2131624152;
			public const int TimerContainer = 2131624150;
			public const int total_time = 2131624129;
			public const int tvDateHeader = 2131624178;
			public const int tvMediaItemDiagnosisTitle = 2131624170;
			public const int tvMediaItemLeafletContent = 2131624172;
			public const int tvMediaItemLeafletText = 2131624174;
			public const int tvMsgText = 2131624185;
			public const int tvSenderDisplayName = 2131624184;
			public const int tvSystemMsg = 2131624188;
			public const int tvTimestamp = 2131624181;
			public const int videoButton = 2131624159;
		}

		public partial class Drawable
		{
			/// <summary>
			/// Drawable ids; ContextCompat.GetDrawable turns one into a Drawable through the
			/// context's Resources, and a number the resources do not hold fails there at run time,
			/// since nothing checks an int against the resources when the code compiles.
			/// </summary>
			public const int balloon_incoming_normal = 2130837602;
			public const int balloon_outgoing_normal = 2130837603;
			public const int buttonBackground = 2130837613;
			public const int buttonBackgroundNoBorder = 2130837614;
			public const int chatRateIcon = 2130837627;
			public const int ic_chat_send = 2130837733;
			public const int ic_chat_send_active = 2130837734;
			public const int ic_dots = 2130837737;
			public const int ic_single_tick = 2130837762;
			public const int ic_voice_cancel = 2130837779;
			public const int ic_voice_recording = 2130837780;
			public const int input_circle_normal = 2130837873;
			public const int media_diagnosis_document_icon = 2130837884;
			public const int media_diagnosis_document_icon_alternative = 2130837885;
			public const int otherActionsIcon = 2130837917;
			public const int primaryButtonBackground = 2130837925;
			public const int profileempty = 2130837926;
			public const int undoableIcon = 2130837954;
		}

		public partial class String
		{
			/// <summary>
			/// String ids are ints, not text: the text is read from the resources when the id is
			/// resolved, which picks the entry for the device's current language and falls back to
			/// the default values.
			/// </summary>
			public const int ChatbotDoneButtonText = 2131361927;
			public const int ChatbotHintPhontNumber = 2131361928;
			public const int type_your_message = 2131361919;
		}

		public partial class Color
		{
			/// <summary>
			/// Colour resource ids, not ARGB colours: the colour value has to be read through the
			/// resources, because using the id itself as a Color draws whatever colour its bits
			/// happen to form.
			/// </summary>
			public const int transparent = 2131930003;
			public const int notification_icon_bg_color = 2131930004;
		}
	}
}
