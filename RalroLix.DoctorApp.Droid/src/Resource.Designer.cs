#pragma warning disable 1591

namespace RalroLix.DoctorApp.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		public partial class Drawable
		{
			public const int abc_ab_share_pack_mtrl_alpha = 2130837504;

			public const int abc_action_bar_item_background_material = 2130837505;

			public const int abc_btn_borderless_material = 2130837506;

			public const int abc_btn_check_material = 2130837507;

			public const int abc_btn_check_to_on_mtrl_000 = 2130837508;

			public const int abc_btn_check_to_on_mtrl_015 = 2130837509;

			public const int abc_btn_colored_material = 2130837510;

			public const int abc_btn_default_mtrl_shape = 2130837511;

			public const int abc_btn_radio_material = 2130837512;

			public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;

			public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;

			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837515;

			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837516;

			public const int abc_cab_background_internal_bg = 2130837517;

			public const int abc_cab_background_top_material = 2130837518;

			public const int abc_cab_background_top_mtrl_alpha = 2130837519;

			public const int abc_control_background_material = 2130837520;

			public const int abc_dialog_material_background = 2130837521;

			public const int abc_edit_text_material = 2130837522;

			public const int abc_ic_ab_back_material = 2130837523;

			public const int abc_ic_arrow_drop_right_black_24dp = 2130837524;

			public const int abc_ic_clear_material = 2130837525;

			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837526;

			public const int abc_ic_go_search_api_material = 2130837527;

			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837528;

			public const int abc_ic_menu_cut_mtrl_alpha = 2130837529;

			public const int abc_ic_menu_overflow_material = 2130837530;

			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837531;

			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837532;

			public const int abc_ic_menu_share_mtrl_alpha = 2130837533;

			public const int abc_ic_search_api_material = 2130837534;

			public const int abc_ic_star_black_16dp = 2130837535;

			public const int abc_ic_star_black_36dp = 2130837536;

			public const int abc_ic_star_black_48dp = 2130837537;

			public const int abc_ic_star_half_black_16dp = 2130837538;

			public const int abc_ic_star_half_black_36dp = 2130837539;

			public const int abc_ic_star_half_black_48dp = 2130837540;

			public const int abc_ic_voice_search_api_material = 2130837541;

			public const int abc_item_background_holo_dark = 2130837542;

			public const int abc_item_background_holo_light = 2130837543;

			public const int abc_list_divider_material = 2130837544;

			public const int abc_list_divider_mtrl_alpha = 2130837545;

			public const int abc_list_focused_holo = 2130837546;

			public const int abc_list_longpressed_holo = 2130837547;

			public const int abc_list_pressed_holo_dark = 2130837548;

			public const int abc_list_pressed_holo_light = 2130837549;

			public const int abc_list_selector_background_transition_holo_dark = 2130837550;

			public const int abc_list_selector_background_transition_holo_light = 2130837551;

			public const int abc_list_selector_disabled_holo_dark = 2130837552;

			public const int abc_list_selector_disabled_holo_light = 2130837553;

			public const int abc_list_selector_holo_dark = 2130837554;

			public const int abc_list_selector_holo_light = 2130837555;

			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837556;

			public const int abc_popup_background_mtrl_mult = 2130837557;

			public const int abc_ratingbar_indicator_material = 2130837558;

			public const int abc_ratingbar_material = 2130837559;

			public const int abc_ratingbar_small_material = 2130837560;

			public const int abc_scrubber_control_off_mtrl_alpha = 2130837561;

			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837562;

			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837563;

			public const int abc_scrubber_primary_mtrl_alpha = 2130837564;

			public const int abc_scrubber_track_mtrl_alpha = 2130837565;

			public const int abc_seekbar_thumb_material = 2130837566;

			public const int abc_seekbar_tick_mark_material = 2130837567;

			public const int abc_seekbar_track_material = 2130837568;

			public const int abc_spinner_mtrl_am_alpha = 2130837569;

			public const int abc_spinner_textfield_background_material = 2130837570;

			public const int abc_switch_thumb_material = 2130837571;

			public const int abc_switch_track_mtrl_alpha = 2130837572;

			public const int abc_tab_indicator_material = 2130837573;

			public const int abc_tab_indicator_mtrl_alpha = 2130837574;

			public const int abc_text_cursor_material = 2130837575;

			public const int abc_text_select_handle_left_mtrl_dark = 2130837576;

			public const int abc_text_select_handle_left_mtrl_light = 2130837577;

			public const int abc_text_select_handle_middle_mtrl_dark = 2130837578;

			public const int abc_text_select_handle_middle_mtrl_light = 2130837579;

			public const int abc_text_select_handle_right_mtrl_dark = 2130837580;

			public const int abc_text_select_handle_right_mtrl_light = 2130837581;

			public const int abc_textfield_activated_mtrl_alpha = 2130837582;

			public const int abc_textfield_default_mtrl_alpha = 2130837583;

			public const int abc_textfield_search_activated_mtrl_alpha = 2130837584;

			public const int abc_textfield_search_default_mtrl_alpha = 2130837585;

			public const int abc_textfield_search_material = 2130837586;

			public const int abc_vector_test = 2130837587;

			public const int AppIntro1 = 2130837588;

			public const int AppIntro2 = 2130837589;

			public const int AppIntro3 = 2130837590;

			public const int AppIntro4 = 2130837591;

			public const int AppIntro5 = 2130837592;

			public const int AppIntroFirst = 2130837593;

			public const int AppIntroSecond = 2130837594;

			public const int AppIntroThird = 2130837595;

			public const int avd_hide_password = 2130837596;

			public const int avd_hide_password_1 = 2130837960;

			public const int avd_hide_password_2 = 2130837961;

			public const int avd_hide_password_3 = 2130837962;

			public const int avd_show_password = 2130837597;

			public const int avd_show_password_1 = 2130837963;

			public const int avd_show_password_2 = 2130837964;

			public const int avd_show_password_3 = 2130837965;

			public const int background = 2130837598;

			public const int background2 = 2130837599;

			public const int background_tab = 2130837600;

			public const int badge_background = 2130837601;

			public const int balloon_incoming_normal = 2130837602;

			public const int balloon_outgoing_normal = 2130837603;

			public const int baseline_delete_white_24 = 2130837604;

			public const int bg_emoji_bs = 2130837605;

			public const int bg_item_selected_drawable = 2130837606;

			public const int bg_yellow_selected_drawable = 2130837607;

			public const int black_background = 2130837608;

			public const int border = 2130837609;

			public const int btn_pause = 2130837610;

			public const int btn_play = 2130837611;

			public const int button_text_color = 2130837612;

			public const int buttonBackground = 2130837613;

			public const int buttonBackgroundNoBorder = 2130837614;

			public const int buttonSelector = 2130837615;

			public const int buttonShape = 2130837616;

			public const int buttonShapeSelected = 2130837617;

			public const int RalroLix_logo_symbol = 2130837618;

			public const int RalroLix_logo_symbol_small = 2130837619;

			public const int RalroLix_spotlight_40px = 2130837620;

			public const int RalroLix_visa_logo2 = 2130837621;

			public const int chat_background_2 = 2130837622;

			public const int chat_divider = 2130837623;

			public const int chat_record_cancel_tv_bg = 2130837624;

			public const int chatbot_home_bablyon = 2130837625;

			public const int chatbot_home_cura = 2130837626;

			public const int chatRateIcon = 2130837627;

			public const int chatRateIcon_disabled = 2130837628;

			public const int chatRateIcon_filled = 2130837629;

			public const int circular = 2130837630;

			public const int com_facebook_auth_dialog_background = 2130837631;

			public const int com_facebook_auth_dialog_cancel_background = 2130837632;

			public const int com_facebook_auth_dialog_header_background = 2130837633;

			public const int com_facebook_button_background = 2130837634;

			public const int com_facebook_button_icon = 2130837635;

			public const int com_facebook_button_icon_blue = 2130837636;

			public const int com_facebook_button_icon_white = 2130837637;

			public const int com_facebook_button_like_background = 2130837638;

			public const int com_facebook_button_like_icon_selected = 2130837639;

			public const int com_facebook_button_login_background = 2130837640;

			public const int com_facebook_button_login_logo = 2130837641;

			public const int com_facebook_button_login_silver_background = 2130837642;

			public const int com_facebook_button_send_background = 2130837643;

			public const int com_facebook_button_send_icon_blue = 2130837644;

			public const int com_facebook_button_send_icon_white = 2130837645;

			public const int com_facebook_close = 2130837646;

			public const int com_facebook_favicon_blue = 2130837647;

			public const int com_facebook_profile_picture_blank_portrait = 2130837648;

			public const int com_facebook_profile_picture_blank_square = 2130837649;

			public const int com_facebook_send_button_icon = 2130837650;

			public const int com_facebook_tooltip_black_background = 2130837651;

			public const int com_facebook_tooltip_black_bottomnub = 2130837652;

			public const int com_facebook_tooltip_black_topnub = 2130837653;

			public const int com_facebook_tooltip_black_xout = 2130837654;

			public const int com_facebook_tooltip_blue_background = 2130837655;

			public const int com_facebook_tooltip_blue_bottomnub = 2130837656;

			public const int com_facebook_tooltip_blue_topnub = 2130837657;

			public const int com_facebook_tooltip_blue_xout = 2130837658;

			public const int com_mixpanel_android_arrowleft = 2130837659;

			public const int com_mixpanel_android_arrowleft_faded = 2130837660;

			public const int com_mixpanel_android_arrowleft_insets = 2130837661;

			public const int com_mixpanel_android_arrowleft_states = 2130837662;

			public const int com_mixpanel_android_arrowright = 2130837663;

			public const int com_mixpanel_android_arrowright_faded = 2130837664;

			public const int com_mixpanel_android_arrowright_insets = 2130837665;

			public const int com_mixpanel_android_arrowright_states = 2130837666;

			public const int com_mixpanel_android_checkmark = 2130837667;

			public const int com_mixpanel_android_checkmark_states = 2130837668;

			public const int com_mixpanel_android_choice_first_states = 2130837669;

			public const int com_mixpanel_android_choice_last_states = 2130837670;

			public const int com_mixpanel_android_choice_middle_states = 2130837671;

			public const int com_mixpanel_android_close = 2130837672;

			public const int com_mixpanel_android_close_new = 2130837673;

			public const int com_mixpanel_android_ic_bell = 2130837674;

			public const int com_mixpanel_android_ic_clipboard_checkmark = 2130837675;

			public const int com_mixpanel_android_ic_coin = 2130837676;

			public const int com_mixpanel_android_ic_flag = 2130837677;

			public const int com_mixpanel_android_ic_gear = 2130837678;

			public const int com_mixpanel_android_ic_inbox = 2130837679;

			public const int com_mixpanel_android_ic_megaphone = 2130837680;

			public const int com_mixpanel_android_ic_phone = 2130837681;

			public const int com_mixpanel_android_ic_rocket = 2130837682;

			public const int com_mixpanel_android_ic_sale_tag = 2130837683;

			public const int com_mixpanel_android_ic_sync = 2130837684;

			public const int com_mixpanel_android_ic_trophy = 2130837685;

			public const int com_mixpanel_android_ic_vip = 2130837686;

			public const int com_mixpanel_android_ic_warning = 2130837687;

			public const int com_mixpanel_android_logo = 2130837688;

			public const int com_mixpanel_android_mini_inapp_rounded = 2130837689;

			public const int com_mixpanel_android_nocolor_list = 2130837690;

			public const int com_mixpanel_android_rounded_bottom = 2130837691;

			public const int com_mixpanel_android_rounded_bottom_selected = 2130837692;

			public const int com_mixpanel_android_rounded_top = 2130837693;

			public const int com_mixpanel_android_rounded_top_selected = 2130837694;

			public const int com_mixpanel_android_square = 2130837695;

			public const int com_mixpanel_android_square_dropshadow = 2130837696;

			public const int com_mixpanel_android_square_nodropshadow = 2130837697;

			public const int com_mixpanel_android_square_selected = 2130837698;

			public const int com_mixpanel_android_text_answer_border = 2130837699;

			public const int common_full_open_on_phone = 2130837700;

			public const int common_google_signin_btn_icon_dark = 2130837701;

			public const int common_google_signin_btn_icon_dark_focused = 2130837702;

			public const int common_google_signin_btn_icon_dark_normal = 2130837703;

			public const int common_google_signin_btn_icon_dark_normal_background = 2130837704;

			public const int common_google_signin_btn_icon_disabled = 2130837705;

			public const int common_google_signin_btn_icon_light = 2130837706;

			public const int common_google_signin_btn_icon_light_focused = 2130837707;

			public const int common_google_signin_btn_icon_light_normal = 2130837708;

			public const int common_google_signin_btn_icon_light_normal_background = 2130837709;

			public const int common_google_signin_btn_text_dark = 2130837710;

			public const int common_google_signin_btn_text_dark_focused = 2130837711;

			public const int common_google_signin_btn_text_dark_normal = 2130837712;

			public const int common_google_signin_btn_text_dark_normal_background = 2130837713;

			public const int common_google_signin_btn_text_disabled = 2130837714;

			public const int common_google_signin_btn_text_light = 2130837715;

			public const int common_google_signin_btn_text_light_focused = 2130837716;

			public const int common_google_signin_btn_text_light_normal = 2130837717;

			public const int common_google_signin_btn_text_light_normal_background = 2130837718;

			public const int default_wallpaper = 2130837719;

			public const int design_bottom_navigation_item_background = 2130837720;

			public const int design_fab_background = 2130837721;

			public const int design_ic_visibility = 2130837722;

			public const int design_ic_visibility_off = 2130837723;

			public const int design_password_eye = 2130837724;

			public const int design_snackbar_background = 2130837725;

			public const int emptyclinicplaceholder = 2130837726;

			public const int error = 2130837727;

			public const int googleg_disabled_color_18 = 2130837728;

			public const int googleg_standard_color_18 = 2130837729;

			public const int gray_border_wo_padding = 2130837730;

			public const int gray_button_border_background = 2130837731;

			public const int ic_action_next = 2130837732;

			public const int ic_chat_send = 2130837733;

			public const int ic_chat_send_active = 2130837734;

			public const int ic_check_black_24dp = 2130837735;

			public const int ic_clock = 2130837736;

			public const int ic_dots = 2130837737;

			public const int ic_double_tick = 2130837738;

			public const int ic_editor_voice = 2130837739;

			public const int ic_emoji_backspace = 2130837740;

			public const int ic_emoji_bell = 2130837741;

			public const int ic_emoji_car = 2130837742;

			public const int ic_emoji_flower = 2130837743;

			public const int ic_emoji_recent = 2130837744;

			public const int ic_emoji_smile = 2130837745;

			public const int ic_emoji_symbol = 2130837746;

			public const int ic_hourglass_empty_black_18dp = 2130837747;

			public const int ic_info_outline_white_48dp = 2130837748;

			public const int ic_launcher = 2130837749;

			public const int ic_mic_black_24dp = 2130837750;

			public const int ic_msg_panel_smiles = 2130837751;

			public const int ic_mtrl_chip_checked_black = 2130837752;

			public const int ic_mtrl_chip_checked_circle = 2130837753;

			public const int ic_mtrl_chip_close_circle = 2130837754;

			public const int ic_photo_camera_black_24dp = 2130837755;

			public const int ic_photo_camera_white_18dp = 2130837756;

			public const int ic_photo_camera_white_36dp = 2130837757;

			public const int ic_push_notification = 2130837758;

			public const int ic_push_notification_secondary = 2130837759;

			public const int ic_refresh_white_48dp = 2130837760;

			public const int ic_settings_white_48dp = 2130837761;

			public const int ic_single_tick = 2130837762;

			public const int ic_smiles_backspace = 2130837763;

			public const int ic_smiles_backspace_active = 2130837764;

			public const int ic_smiles_bell = 2130837765;

			public const int ic_smiles_bell_active = 2130837766;

			public const int ic_smiles_car = 2130837767;

			public const int ic_smiles_car_active = 2130837768;

			public const int ic_smiles_flower = 2130837769;

			public const int ic_smiles_flower_active = 2130837770;

			public const int ic_smiles_grid = 2130837771;

			public const int ic_smiles_grid_active = 2130837772;

			public const int ic_smiles_recent = 2130837773;

			public const int ic_smiles_recent_active = 2130837774;

			public const int ic_smiles_smile = 2130837775;

			public const int ic_smiles_smile_active = 2130837776;

			public const int ic_swipe_indicator_white_18dp = 2130837777;

			public const int ic_videocam_black_24dp = 2130837778;

			public const int ic_voice_cancel = 2130837779;

			public const int ic_voice_recording = 2130837780;

			public const int ic_volume1 = 2130837781;

			public const int ic_volume2 = 2130837782;

			public const int ic_volume3 = 2130837783;

			public const int ic_volume4 = 2130837784;

			public const int ic_volume5 = 2130837785;

			public const int icon = 2130837786;

			public const int icon_dentistry_m = 2130837787;

			public const int icon_dentistry_m_section = 2130837788;

			public const int icon_dentistry_m_selected = 2130837789;

			public const int icon_emergency_Room_m = 2130837790;

			public const int icon_emergency_Room_m_section = 2130837791;

			public const int icon_emergency_Room_m_selected = 2130837792;

			public const int icon_menu_bar_back = 2130837793;

			public const int icon_sidebar_a = 2130837794;

			public const int icon_sidebar_a_section = 2130837795;

			public const int icon_sidebar_a_selected = 2130837796;

			public const int icon_sidebar_arrow = 2130837797;

			public const int icon_sidebar_b = 2130837798;

			public const int icon_sidebar_b_section = 2130837799;

			public const int icon_sidebar_b_selected = 2130837800;

			public const int icon_sidebar_c = 2130837801;

			public const int icon_sidebar_c_section = 2130837802;

			public const int icon_sidebar_c_selected = 2130837803;

			public const int icon_sidebar_d = 2130837804;

			public const int icon_sidebar_d_section = 2130837805;

			public const int icon_sidebar_d_selected = 2130837806;

			public const int icon_sidebar_derma = 2130837807;

			public const int icon_sidebar_derma_section = 2130837808;

			public const int icon_sidebar_derma_selected = 2130837809;

			public const int icon_sidebar_down_arrow = 2130837810;

			public const int icon_sidebar_e = 2130837811;

			public const int icon_sidebar_e_section = 2130837812;

			public const int icon_sidebar_e_selected = 2130837813;

			public const int icon_sidebar_f = 2130837814;

			public const int icon_sidebar_f_section = 2130837815;

			public const int icon_sidebar_f_selected = 2130837816;

			public const int icon_sidebar_g = 2130837817;

			public const int icon_sidebar_g_section = 2130837818;

			public const int icon_sidebar_g_selected = 2130837819;

			public const int icon_sidebar_h = 2130837820;

			public const int icon_sidebar_h_section = 2130837821;

			public const int icon_sidebar_h_selected = 2130837822;

			public const int icon_sidebar_help = 2130837823;

			public const int icon_sidebar_help_section = 2130837824;

			public const int icon_sidebar_i = 2130837825;

			public const int icon_sidebar_i_section = 2130837826;

			public const int icon_sidebar_i_selected = 2130837827;

			public const int icon_sidebar_j = 2130837828;

			public const int icon_sidebar_j_section = 2130837829;

			public const int icon_sidebar_j_selected = 2130837830;

			public const int icon_sidebar_k = 2130837831;

			public const int icon_sidebar_k_section = 2130837832;

			public const int icon_sidebar_k_selected = 2130837833;

			public const int icon_sidebar_l = 2130837834;

			public const int icon_sidebar_l_section = 2130837835;

			public const int icon_sidebar_l_selected = 2130837836;

			public const int icon_sidebar_m = 2130837837;

			public const int icon_sidebar_m_section = 2130837838;

			public const int icon_sidebar_m_selected = 2130837839;

			public const int icon_sidebar_n = 2130837840;

			public const int icon_sidebar_n_section = 2130837841;

			public const int icon_sidebar_n_selected = 2130837842;

			public const int icon_sidebar_o = 2130837843;

			public const int icon_sidebar_o_section = 2130837844;

			public const int icon_sidebar_o_selected = 2130837845;

			public const int icon_sidebar_p = 2130837846;

			public const int icon_sidebar_p_section = 2130837847;

			public const int icon_sidebar_p_selected = 2130837848;

			public const int icon_sidebar_q = 2130837849;

			public const int icon_sidebar_q_section = 2130837850;

			public const int icon_sidebar_q_selected = 2130837851;

			public const int icon_sidebar_surgery = 2130837852;

			public const int icon_sidebar_surgery_section = 2130837853;

			public const int icon_sidebar_surgery_selected = 2130837854;

			public const int icon_sidebar_up_arrow = 2130837855;

			public const int icon_tab_bar_account = 2130837856;

			public const int icon_tab_bar_account_selected = 2130837857;

			public const int icon_tab_bar_appointment = 2130837858;

			public const int icon_tab_bar_clinic = 2130837859;

			public const int icon_tab_bar_clinic_selected = 2130837860;

			public const int icon_tab_bar_doctors = 2130837861;

			public const int icon_tab_bar_doctors_selected = 2130837862;

			public const int icon_tab_bar_find_a_doctor = 2130837863;

			public const int icon_tab_bar_find_a_doctor_selected = 2130837864;

			public const int icon_tab_bar_healthcheck = 2130837865;

			public const int icon_tab_bar_home = 2130837866;

			public const int icon_tab_bar_home_selected = 2130837867;

			public const int icon_tab_bar_notifications = 2130837868;

			public const int icon_tab_bar_notifications_selected = 2130837869;

			public const int icon_tab_bar_profile = 2130837870;

			public const int icon_tab_bar_profile_selected = 2130837871;

			public const int input = 2130837872;

			public const int input_circle_normal = 2130837873;

			public const int input_emoji = 2130837874;

			public const int input_send = 2130837875;

			public const int launch_screen = 2130837876;

			public const int launch_screen_bottom = 2130837877;

			public const int launch_screen_logo = 2130837878;

			public const int launch_screen_pattern = 2130837879;

			public const int layers = 2130837880;

			public const int layout_selector = 2130837881;

			public const int list_selector = 2130837882;

			public const int logo_transparent = 2130837883;

			public const int media_diagnosis_document_icon = 2130837884;

			public const int media_diagnosis_document_icon_alternative = 2130837885;

			public const int message_got_read_receipt_from_target = 2130837886;

			public const int message_got_read_receipt_from_target_onmedia = 2130837887;

			public const int message_got_receipt_from_server = 2130837888;

			public const int message_got_receipt_from_server_onmedia = 2130837889;

			public const int message_got_receipt_from_target = 2130837890;

			public const int message_got_receipt_from_target_onmedia = 2130837891;

			public const int messenger_bubble_large_blue = 2130837892;

			public const int messenger_bubble_large_white = 2130837893;

			public const int messenger_bubble_small_blue = 2130837894;

			public const int messenger_bubble_small_white = 2130837895;

			public const int messenger_button_blue_bg_round = 2130837896;

			public const int messenger_button_blue_bg_selector = 2130837897;

			public const int messenger_button_send_round_shadow = 2130837898;

			public const int messenger_button_white_bg_round = 2130837899;

			public const int messenger_button_white_bg_selector = 2130837900;

			public const int MobilePaymentMethod = 2130837901;

			public const int mtrl_snackbar_background = 2130837902;

			public const int mtrl_tabs_default_indicator = 2130837903;

			public const int navigation_empty_icon = 2130837904;

			public const int notification_action_background = 2130837905;

			public const int notification_bg = 2130837906;

			public const int notification_bg_low = 2130837907;

			public const int notification_bg_low_normal = 2130837908;

			public const int notification_bg_low_pressed = 2130837909;

			public const int notification_bg_normal = 2130837910;

			public const int notification_bg_normal_pressed = 2130837911;

			public const int notification_icon_background = 2130837912;

			public const int notification_template_icon_bg = 2130837958;

			public const int notification_template_icon_low_bg = 2130837959;

			public const int notification_tile_bg = 2130837913;

			public const int notify_panel_notification_icon_bg = 2130837914;

			public const int offline_icon = 2130837915;

			public const int online_icon = 2130837916;

			public const int otherActionsIcon = 2130837917;

			public const int paymentmethods = 2130837918;

			public const int places_ic_clear = 2130837919;

			public const int places_ic_search = 2130837920;

			public const int play2 = 2130837921;

			public const int play3 = 2130837922;

			public const int powered_by_google_dark = 2130837923;

			public const int powered_by_google_light = 2130837924;

			public const int primaryButtonBackground = 2130837925;

			public const int profileempty = 2130837926;

			public const int profileemptywomen = 2130837927;

			public const int progress_bar = 2130837928;

			public const int ptr_rotate_arrow = 2130837929;

			public const int radio_checked = 2130837930;

			public const int radio_unchecked = 2130837931;

			public const int rateIcon = 2130837932;

			public const int rateIcon_filled = 2130837933;

			public const int selectable_item_background_general = 2130837934;

			public const int selectable_item_background_yellow = 2130837935;

			public const int selectable_table_row_background = 2130837936;

			public const int signin_buttons_border = 2130837937;

			public const int signin_buttons_border_ar = 2130837938;

			public const int smart_pritato_icon_alternative_big = 2130837939;

			public const int smart_pritato_icon_big = 2130837940;

			public const int smart_pritato_icon_big_notification = 2130837941;

			public const int spinner_arrow = 2130837942;

			public const int spinner_background = 2130837943;

			public const int splashscreen = 2130837944;

			public const int splashscreen_old = 2130837945;

			public const int steamworkshop = 2130837946;

			public const int tab_bg_selector = 2130837947;

			public const int textlines = 2130837948;

			public const int TimerProgressBarDrawable = 2130837949;

			public const int tooltip_frame_dark = 2130837950;

			public const int tooltip_frame_light = 2130837951;

			public const int transparent = 2130837952;

			public const int typing = 2130837953;

			public const int undoableIcon = 2130837954;

			public const int video_call = 2130837955;

			public const int voice_call = 2130837956;

			public const int WireTransferPaymentMethod = 2130837957;

			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Drawable()
			{
			}
		}
	}
}
#pragma warning restore 1591
