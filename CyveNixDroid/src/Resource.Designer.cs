#pragma warning disable 1591

namespace CyveNix.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		
		public class Drawable
		{
			
			// aapt resource value: 0x7f0200bb
			public const int Books = 2130837691;
			
			// aapt resource value: 0x7f0200bf
			public const int Chat = 2130837695;
			
			// aapt resource value: 0x7f0200b7
			public const int Favoris = 2130837687;
			
			// aapt resource value: 0x7f0200c2
			public const int Instruction = 2130837698;
			
			// aapt resource value: 0x7f0200c7
			public const int Message = 2130837703;
			
			// aapt resource value: 0x7f0200b8
			public const int NonFavoris = 2130837688;
			
			// aapt resource value: 0x7f0200c8
			public const int Note = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int Photo = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int Pre = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int Tasks = 2130837707;
			
			// aapt resource value: 0x7f020000
			public const int abc_ab_share_pack_mtrl_alpha = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_action_bar_item_background_material = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_btn_borderless_material = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_btn_check_material = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_btn_check_to_on_mtrl_000 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_btn_check_to_on_mtrl_015 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_btn_colored_material = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_btn_default_mtrl_shape = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_btn_radio_material = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_btn_rating_star_off_mtrl_alpha = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_btn_rating_star_on_mtrl_alpha = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_internal_bg = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_cab_background_top_material = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_cab_background_top_mtrl_alpha = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_control_background_material = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_dialog_material_background_dark = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_dialog_material_background_light = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_edit_text_material = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_ab_back_mtrl_am_alpha = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_clear_mtrl_alpha = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_go_search_api_mtrl_alpha = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_menu_moreoverflow_mtrl_alpha = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_ic_menu_share_mtrl_alpha = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_ic_search_api_mtrl_alpha = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_ic_star_black_16dp = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_ic_star_black_36dp = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_ic_star_half_black_16dp = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_ic_star_half_black_36dp = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_ic_voice_search_api_mtrl_alpha = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_item_background_holo_dark = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_item_background_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_list_divider_mtrl_alpha = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_list_focused_holo = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_longpressed_holo = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_pressed_holo_dark = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_pressed_holo_light = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_selector_background_transition_holo_dark = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_selector_background_transition_holo_light = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_selector_disabled_holo_dark = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_disabled_holo_light = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_holo_dark = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_holo_light = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_popup_background_mtrl_mult = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_ratingbar_full_material = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_ratingbar_indicator_material = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_ratingbar_small_material = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_scrubber_control_off_mtrl_alpha = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_scrubber_primary_mtrl_alpha = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_scrubber_track_mtrl_alpha = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_seekbar_thumb_material = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_seekbar_track_material = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_spinner_mtrl_am_alpha = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_spinner_textfield_background_material = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_switch_thumb_material = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_switch_track_mtrl_alpha = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_tab_indicator_material = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_tab_indicator_mtrl_alpha = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_text_cursor_material = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_textfield_activated_mtrl_alpha = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_textfield_default_mtrl_alpha = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_textfield_search_default_mtrl_alpha = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_textfield_search_material = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int accueil = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int accueil32 = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int actionbar_bottom = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int activated_background = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int aide = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int background_item = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int background_item_customer = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int background_tabs = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int background_tabs_diagonal = 2130837587;
			
			// aapt resource value: 0x7f0200ba
			public const int bin = 2130837690;
			
			// aapt resource value: 0x7f020054
			public const int bloc_notes = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int blocnotes32 = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int border_login = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int btn_rating_star_off_normal_holo_light = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int btn_rating_star_on_normal_holo_light = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int btn_star_off_normal_holo_dark = 2130837593;
			
			// aapt resource value: 0x7f0200bc
			public const int btn_star_off_normal_holo_dark_D = 2130837692;
			
			// aapt resource value: 0x7f02005a
			public const int btn_star_on_normal_holo_light = 2130837594;
			
			// aapt resource value: 0x7f0200bd
			public const int btn_star_on_normal_holo_light_D = 2130837693;
			
			// aapt resource value: 0x7f02005b
			public const int button_default = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int button_pressed = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int button_selector = 2130837597;
			
			// aapt resource value: 0x7f0200be
			public const int call = 2130837694;
			
			// aapt resource value: 0x7f0200c0
			public const int drawer_shadow_ixriren = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int ic_bin = 2130837697;
			
			// aapt resource value: 0x7f02005e
			public const int ixriren_footer = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int cegidlife = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int choice_selected = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int choice_unselected = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int client = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int client_icon = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int collaborateurs = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int collaborateurs32 = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int coordonnees = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int document32 = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int document_icon = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int drawer_shadow_dark = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int drawer_shadow_light = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int EditTextStyle = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int ellipsys = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int erase = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int fermer32 = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int geoloc = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int gradient_spinner = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int ic_action_overflow = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int ic_action_person = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int ic_action_screen_locked_to_landscape = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int ic_drawer_dark = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int ic_drawer_light = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int ic_hideable_item = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int ic_hideable_item_checked = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int ic_hideable_item_unchecked = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int ic_media_stop = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int ic_menu_search = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int Icon = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int image_border = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int info = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int list_activated_holo = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int loader_01 = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int loader_02 = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int loader_03 = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int loader_04 = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int loader_05 = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int loader_06 = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int loader_07 = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int loader_08 = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int loader_09 = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int loader_10 = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int loader_11 = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int loader_12 = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int loader_13 = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int loader_14 = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int loader_15 = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int loader_16 = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int loader_17 = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int loader_18 = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int loader_19 = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int loader_20 = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int loader_21 = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int loader_22 = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int loader_23 = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int loader_24 = 2130837654;
			
			// aapt resource value: 0x7f0200c3
			public const int loading = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int loading_animation = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int logo = 2130837701;
			
			// aapt resource value: 0x7f0200b9
			public const int logo_attente = 2130837689;
			
			// aapt resource value: 0x7f020097
			public const int logo_ixriren = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int logo_yourcegid_bulle = 2130837656;
			
			// aapt resource value: 0x7f0200c6
			public const int logorebord = 2130837702;
			
			// aapt resource value: 0x7f020099
			public const int mdp = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int micro = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int microphonedisabled = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int microphonepressed = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int no_photo = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int normal_customer = 2130837662;
			
			// aapt resource value: 0x7f0200b6
			public const int notification_template_icon_bg = 2130837686;
			
			// aapt resource value: 0x7f02009f
			public const int pagerslidingtabstrip_background_tab = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int parametre = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int pause = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int play = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int playdisabled = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int playpressed = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int poubelle = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int poubelle_petit = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int pressed_customer = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int print_printer = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int rechercher = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int record_red = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int sms = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int spinner_arrow = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int SplashScreen = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int stop = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int stopblue = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int stopdisabled = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int stopred = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int tabs_pattern = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int tabs_pattern_diagonal = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int twitter_logo = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int yourcegid = 2130837685;
			
			static Drawable()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Id
		{
			// aapt resource value: 0x7f0c0d01
			public const int radioAnnual = 2131496193;
			
			// aapt resource value: 0x7f0c0d00
			public const int radioPermanent = 2131496192;
			
			
			// aapt resource value: 0x7f0c015c
			public const int AboutButton = 2131493212;
			
			// aapt resource value: 0x7f0c0171
			public const int ActionOptionsSaveContactToPhone = 2131493233;
			
			// aapt resource value: 0x7f0c012e
			public const int AddButton = 2131493166;
			
			// aapt resource value: 0x7f0c010b
			public const int Armoire = 2131493131;
			
			// aapt resource value: 0x7f0c0164
			public const int AssistantPage = 2131493220;
			
			// aapt resource value: 0x7f0c00fc
			public const int Author = 2131493116;
			
			// aapt resource value: 0x7f0c0127
			public const int AuthorTwit = 2131493159;
			
			// aapt resource value: 0x7f0c0166
			public const int AutoCompleteTextViewCustomer = 2131493222;
			
			// aapt resource value: 0x7f0c0143
			public const int Buttons = 2131493187;
			
			// aapt resource value: 0x7f0c006d
			public const int CellPhone = 2131492973;
			
			// aapt resource value: 0x7f0c006a
			public const int City = 2131492970;
			
			// aapt resource value: 0x7f0c018f
			public const int CommandName = 2131493263;
			
			// aapt resource value: 0x7f0c0190
			public const int CommandPicture = 2131493264;
			
			// aapt resource value: 0x7f0c0165
			public const int ContactAssistantGridView = 2131493221;
			
			// aapt resource value: 0x7f0c0163
			public const int ContactGridView = 2131493219;
			
			// aapt resource value: 0x7f0c0191
			public const int ContactLayout = 2131493265;
			
			// aapt resource value: 0x7f0c0101
			public const int Cupboard = 2131493121;
			
			// aapt resource value: 0x7f0c0194
			public const int CustomersViewPager = 2131493268;
			
			// aapt resource value: 0x7f0c0195
			public const int CustomersViewTabs = 2131493269;
			
			// aapt resource value: 0x7f0c010a
			public const int DataHeader = 2131493130;
			
			// aapt resource value: 0x7f0c0063
			public const int DepartmentWording = 2131492963;
			
			// aapt resource value: 0x7f0c00fb
			public const int Description = 2131493115;
			
			// aapt resource value: 0x7f0c0128
			public const int DescriptionTwit = 2131493160;
			
			// aapt resource value: 0x7f0c0109
			public const int Documents = 2131493129;
			
			// aapt resource value: 0x7f0c00a7
			public const int DossierCode = 2131493031;
			
			// aapt resource value: 0x7f0c00a6
			public const int DossierName = 2131493030;
			
			// aapt resource value: 0x7f0c0167
			public const int EditTextName = 2131493223;
			
			// aapt resource value: 0x7f0c0168
			public const int EditTextSubject = 2131493224;
			
			// aapt resource value: 0x7f0c006e
			public const int Email = 2131492974;
			
			// aapt resource value: 0x7f0c0062
			public const int EstablishmentWording = 2131492962;
			
			// aapt resource value: 0x7f0c0199
			public const int ExpandableCustomerLinksList = 2131493273;
			
			// aapt resource value: 0x7f0c00fe
			public const int FileModificationDate = 2131493118;
			
			// aapt resource value: 0x7f0c00fa
			public const int FileName = 2131493114;
			
			// aapt resource value: 0x7f0c005e
			public const int FirstName = 2131492958;
			
			// aapt resource value: 0x7f0c0078
			public const int FirstNameOrComplementName = 2131492984;
			
			// aapt resource value: 0x7f0c019d
			public const int Function = 2131493277;
			
			// aapt resource value: 0x7f0c0060
			public const int FunctionWording = 2131492960;
			
			// aapt resource value: 0x7f0c019e
			public const int Grid_customers = 2131493278;
			
			// aapt resource value: 0x7f0c019f
			public const int Grid_doc = 2131493279;
			
			// aapt resource value: 0x7f0c0162
			public const int ImageFavorite = 2131493218;
			
			// aapt resource value: 0x7f0c0103
			public const int Insert = 2131493123;
			
			// aapt resource value: 0x7f0c015e
			public const int KeyBoardPcEditName = 2131493214;
			
			// aapt resource value: 0x7f0c0115
			public const int Linear = 2131493141;
			
			// aapt resource value: 0x7f0c01a7
			public const int LinksLoading = 2131493287;
			
			// aapt resource value: 0x7f0c01a8
			public const int LinksRefresher = 2131493288;
			
			// aapt resource value: 0x7f0c015f
			public const int LoadingSpinnerID = 2131493215;
			
			// aapt resource value: 0x7f0c015b
			public const int LoginButton = 2131493211;
			
			// aapt resource value: 0x7f0c01aa
			public const int Main = 2131493290;
			
			// aapt resource value: 0x7f0c01ac
			public const int MainMenu_RssItems = 2131493292;
			
			// aapt resource value: 0x7f0c01ad
			public const int MainMenu_Search = 2131493293;
			
			// aapt resource value: 0x7f0c01ae
			public const int MainMenu_Task_AddButton = 2131493294;
			
			// aapt resource value: 0x7f0c01af
			public const int MainMenu_Task_mainGridView = 2131493295;
			
			// aapt resource value: 0x7f0c01b0
			public const int MainMenu_TwitterImageButton = 2131493296;
			
			// aapt resource value: 0x7f0c01ab
			public const int MainMenu_gridView = 2131493291;
			
			// aapt resource value: 0x7f0c0150
			public const int MenuSearch = 2131493200;
			
			// aapt resource value: 0x7f0c0009
			public const int MvvmCrossTagId = 2131492873;
			
			// aapt resource value: 0x7f0c000b
			public const int MvxBindableListItemTagUnique = 2131492875;
			
			// aapt resource value: 0x7f0c000a
			public const int MvxBindingTagUnique = 2131492874;
			
			// aapt resource value: 0x7f0c012c
			public const int MyButton = 2131493164;
			
			// aapt resource value: 0x7f0c0161
			public const int MyContactGridView = 2131493217;
			
			// aapt resource value: 0x7f0c005d
			public const int Name = 2131492957;
			
			// aapt resource value: 0x7f0c0077
			public const int NameContact = 2131492983;
			
			// aapt resource value: 0x7f0c0113
			public const int NomDossier = 2131493139;
			
			// aapt resource value: 0x7f0c014c
			public const int Notes = 2131493196;
			
			// aapt resource value: 0x7f0c00f9
			public const int NumDossier = 2131493113;
			
			// aapt resource value: 0x7f0c01b3
			public const int Office = 2131493299;
			
			// aapt resource value: 0x7f0c006c
			public const int Phone = 2131492972;
			
			// aapt resource value: 0x7f0c01b5
			public const int Progress1 = 2131493301;
			
			// aapt resource value: 0x7f0c01b7
			public const int ProgressBarView = 2131493303;
			
			// aapt resource value: 0x7f0c01b6
			public const int ProgressBar_custumers = 2131493302;
			
			// aapt resource value: 0x7f0c0129
			public const int PublTwit = 2131493161;
			
			// aapt resource value: 0x7f0c0110
			public const int RelativeLayout1 = 2131493136;
			
			// aapt resource value: 0x7f0c01be
			public const int SelectionIcon = 2131493310;
			
			// aapt resource value: 0x7f0c01bf
			public const int Service = 2131493311;
			
			// aapt resource value: 0x7f0c01c0
			public const int Spinner = 2131493312;
			
			// aapt resource value: 0x7f0c013f
			public const int Suppr = 2131493183;
			
			// aapt resource value: 0x7f0c0065
			public const int TeamtWording = 2131492965;
			
			// aapt resource value: 0x7f0c0111
			public const int Text1 = 2131493137;
			
			// aapt resource value: 0x7f0c0112
			public const int Text2 = 2131493138;
			
			// aapt resource value: 0x7f0c0116
			public const int Text3 = 2131493142;
			
			// aapt resource value: 0x7f0c0117
			public const int Text5 = 2131493143;
			
			// aapt resource value: 0x7f0c0100
			public const int TreeType = 2131493120;
			
			// aapt resource value: 0x7f0c00fd
			public const int User = 2131493117;
			
			// aapt resource value: 0x7f0c015d
			public const int Version = 2131493213;
			
			// aapt resource value: 0x7f0c0102
			public const int Workbook = 2131493122;
			
			// aapt resource value: 0x7f0c0069
			public const int ZipCode = 2131492969;
			
			// aapt resource value: 0x7f0c0169
			public const int abc_search_edit_frame = 2131493225;
			
			// aapt resource value: 0x7f0c016a
			public const int abc_search_go_btn = 2131493226;
			
			// aapt resource value: 0x7f0c016b
			public const int abc_search_voice_btn = 2131493227;
			
			// aapt resource value: 0x7f0c0131
			public const int action0 = 2131493169;
			
			// aapt resource value: 0x7f0c01cb
			public const int action_add = 2131493323;
			
			// aapt resource value: 0x7f0c004b
			public const int action_bar = 2131492939;
			
			// aapt resource value: 0x7f0c0000
			public const int action_bar_activity_content = 2131492864;
			
			// aapt resource value: 0x7f0c004a
			public const int action_bar_container = 2131492938;
			
			// aapt resource value: 0x7f0c0046
			public const int action_bar_root = 2131492934;
			
			// aapt resource value: 0x7f0c0001
			public const int action_bar_spinner = 2131492865;
			
			// aapt resource value: 0x7f0c002c
			public const int action_bar_subtitle = 2131492908;
			
			// aapt resource value: 0x7f0c002b
			public const int action_bar_title = 2131492907;
			
			// aapt resource value: 0x7f0c004c
			public const int action_context_bar = 2131492940;
			
			// aapt resource value: 0x7f0c0135
			public const int action_divider = 2131493173;
			
			// aapt resource value: 0x7f0c0002
			public const int action_menu_divider = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int action_menu_presenter = 2131492867;
			
			// aapt resource value: 0x7f0c0048
			public const int action_mode_bar = 2131492936;
			
			// aapt resource value: 0x7f0c0047
			public const int action_mode_bar_stub = 2131492935;
			
			// aapt resource value: 0x7f0c002d
			public const int action_mode_close_button = 2131492909;
			
			// aapt resource value: 0x7f0c016c
			public const int action_newfs = 2131493228;
			
			// aapt resource value: 0x7f0c016d
			public const int action_newscan = 2131493229;
			
			// aapt resource value: 0x7f0c016e
			public const int action_params = 2131493230;
			
			// aapt resource value: 0x7f0c016f
			public const int action_search = 2131493231;
			
			// aapt resource value: 0x7f0c0151
			public const int action_settings = 2131493201;
			
			// aapt resource value: 0x7f0c0170
			public const int action_today = 2131493232;
			
			// aapt resource value: 0x7f0c002e
			public const int activity_chooser_view_content = 2131492910;
			
			// aapt resource value: 0x7f0c0172
			public const int addContacts = 2131493234;
			
			// aapt resource value: 0x7f0c0152
			public const int add_doc = 2131493202;
			
			// aapt resource value: 0x7f0c0153
			public const int add_doc_camera = 2131493203;
			
			// aapt resource value: 0x7f0c0066
			public const int adress1 = 2131492966;
			
			// aapt resource value: 0x7f0c0067
			public const int adress2 = 2131492967;
			
			// aapt resource value: 0x7f0c0068
			public const int adress3 = 2131492968;
			
			// aapt resource value: 0x7f0c003a
			public const int alertTitle = 2131492922;
			
			// aapt resource value: 0x7f0c001f
			public const int always = 2131492895;
			
			// aapt resource value: 0x7f0c00ed
			public const int apercu = 2131493101;
			
			// aapt resource value: 0x7f0c0173
			public const int article_apercu = 2131493235;
			
			// aapt resource value: 0x7f0c0174
			public const int assistant_content = 2131493236;
			
			// aapt resource value: 0x7f0c0175
			public const int assistant_detail_address1_text = 2131493237;
			
			// aapt resource value: 0x7f0c0176
			public const int assistant_detail_address2_text = 2131493238;
			
			// aapt resource value: 0x7f0c0177
			public const int assistant_detail_address3_text = 2131493239;
			
			// aapt resource value: 0x7f0c0178
			public const int assistant_detail_city_text = 2131493240;
			
			// aapt resource value: 0x7f0c0179
			public const int assistant_detail_firstname_text = 2131493241;
			
			// aapt resource value: 0x7f0c017a
			public const int assistant_detail_function_text = 2131493242;
			
			// aapt resource value: 0x7f0c017b
			public const int assistant_detail_geoloc_button = 2131493243;
			
			// aapt resource value: 0x7f0c017c
			public const int assistant_detail_lastname_text = 2131493244;
			
			// aapt resource value: 0x7f0c017d
			public const int assistant_detail_mail_text = 2131493245;
			
			// aapt resource value: 0x7f0c017e
			public const int assistant_detail_mobile_phone_text = 2131493246;
			
			// aapt resource value: 0x7f0c017f
			public const int assistant_detail_phone_text = 2131493247;
			
			// aapt resource value: 0x7f0c0180
			public const int assistant_detail_postal_code_text = 2131493248;
			
			// aapt resource value: 0x7f0c0181
			public const int assistant_detail_service_text = 2131493249;
			
			// aapt resource value: 0x7f0c0182
			public const int assistant_detail_tag_text = 2131493250;
			
			// aapt resource value: 0x7f0c0183
			public const int assistant_detail_team_text = 2131493251;
			
			// aapt resource value: 0x7f0c0184
			public const int assistant_progress = 2131493252;
			
			// aapt resource value: 0x7f0c00bd
			public const int assistantchamp1 = 2131493053;
			
			// aapt resource value: 0x7f0c00c0
			public const int assistantchamp2 = 2131493056;
			
			// aapt resource value: 0x7f0c00c3
			public const int assistantchamp3 = 2131493059;
			
			// aapt resource value: 0x7f0c00be
			public const int assistantnom1 = 2131493054;
			
			// aapt resource value: 0x7f0c00c1
			public const int assistantnom2 = 2131493057;
			
			// aapt resource value: 0x7f0c00c4
			public const int assistantnom3 = 2131493060;
			
			// aapt resource value: 0x7f0c0185
			public const int assistants_favAssistants = 2131493253;
			
			// aapt resource value: 0x7f0c0186
			public const int assistants_pager = 2131493254;
			
			// aapt resource value: 0x7f0c0187
			public const int assistants_tabs = 2131493255;
			
			// aapt resource value: 0x7f0c0188
			public const int assistantsrecents_loader = 2131493256;
			
			// aapt resource value: 0x7f0c0189
			public const int assistantsrecents_pulltorefresh = 2131493257;
			
			// aapt resource value: 0x7f0c018a
			public const int assistantsrecents_recentAssistants = 2131493258;
			
			// aapt resource value: 0x7f0c00e9
			public const int autoComplete = 2131493097;
			
			// aapt resource value: 0x7f0c0149
			public const int back = 2131493193;
			
			// aapt resource value: 0x7f0c00b9
			public const int baseimpo = 2131493049;
			
			// aapt resource value: 0x7f0c001c
			public const int beginning = 2131492892;
			
			// aapt resource value: 0x7f0c01cc
			public const int bookSearch = 2131493324;
			
			// aapt resource value: 0x7f0c0024
			public const int both = 2131492900;
			
			// aapt resource value: 0x7f0c018b
			public const int btnRemoveText = 2131493259;
			
			// aapt resource value: 0x7f0c018c
			public const int btnSave = 2131493260;
			
			// aapt resource value: 0x7f0c0114
			public const int btn_favorite = 2131493140;
			
			// aapt resource value: 0x7f0c00f6
			public const int btn_save = 2131493110;
			
			// aapt resource value: 0x7f0c007e
			public const int bureau = 2131492990;
			
			// aapt resource value: 0x7f0c0142
			public const int but = 2131493186;
			
			// aapt resource value: 0x7f0c0035
			public const int buttonPanel = 2131492917;
			
			// aapt resource value: 0x7f0c018d
			public const int cabSearch = 2131493261;
			
			// aapt resource value: 0x7f0c018e
			public const int callouttextview = 2131493262;
			
			// aapt resource value: 0x7f0c0132
			public const int cancel_action = 2131493170;
			
			// aapt resource value: 0x7f0c00b5
			public const int catfiscale = 2131493045;
			
			// aapt resource value: 0x7f0c012a
			public const int cegidlife = 2131493162;
			
			// aapt resource value: 0x7f0c0080
			public const int cellphone = 2131492992;
			
			// aapt resource value: 0x7f0c0043
			public const int checkbox = 2131492931;
			
			// aapt resource value: 0x7f0c0027
			public const int choice = 2131492903;
			
			// aapt resource value: 0x7f0c0138
			public const int chronometer = 2131493176;
			
			// aapt resource value: 0x7f0c00ff
			public const int classement = 2131493119;
			
			// aapt resource value: 0x7f0c00ea
			public const int clear_txt = 2131493098;
			
			// aapt resource value: 0x7f0c0141
			public const int clients = 2131493185;
			
			// aapt resource value: 0x7f0c008d
			public const int codepostal = 2131493005;
			
			// aapt resource value: 0x7f0c0020
			public const int collapseActionView = 2131492896;
			
			// aapt resource value: 0x7f0c0072
			public const int colors = 2131492978;
			
			// aapt resource value: 0x7f0c0089
			public const int compl = 2131493001;
			
			// aapt resource value: 0x7f0c008c
			public const int complement = 2131493004;
			
			// aapt resource value: 0x7f0c0079
			public const int contactprinc = 2131492985;
			
			// aapt resource value: 0x7f0c0158
			public const int contacts = 2131493208;
			
			// aapt resource value: 0x7f0c0192
			public const int containerSizeFile = 2131493266;
			
			// aapt resource value: 0x7f0c003b
			public const int contentPanel = 2131492923;
			
			// aapt resource value: 0x7f0c010e
			public const int content_frame = 2131493134;
			
			// aapt resource value: 0x7f0c009a
			public const int coordmail = 2131493018;
			
			// aapt resource value: 0x7f0c0099
			public const int coordmobile = 2131493017;
			
			// aapt resource value: 0x7f0c0098
			public const int coordtel = 2131493016;
			
			// aapt resource value: 0x7f0c009b
			public const int coordweb = 2131493019;
			
			// aapt resource value: 0x7f0c00f3
			public const int cupboardsSpinner = 2131493107;
			
			// aapt resource value: 0x7f0c0041
			public const int custom = 2131492929;
			
			// aapt resource value: 0x7f0c0040
			public const int customPanel = 2131492928;
			
			// aapt resource value: 0x7f0c0193
			public const int customer_lv = 2131493267;
			
			// aapt resource value: 0x7f0c0086
			public const int customerbalance = 2131492998;
			
			// aapt resource value: 0x7f0c011d
			public const int customerdossier = 2131493149;
			
			// aapt resource value: 0x7f0c011a
			public const int customerfirstename = 2131493146;
			
			// aapt resource value: 0x7f0c0085
			public const int customerfirstname = 2131492997;
			
			// aapt resource value: 0x7f0c011b
			public const int customermodifdate = 2131493147;
			
			// aapt resource value: 0x7f0c0084
			public const int customername = 2131492996;
			
			// aapt resource value: 0x7f0c011c
			public const int customeruser = 2131493148;
			
			// aapt resource value: 0x7f0c014d
			public const int date = 2131493197;
			
			// aapt resource value: 0x7f0c011f
			public const int datemodif = 2131493151;
			
			// aapt resource value: 0x7f0c0049
			public const int decor_content_parent = 2131492937;
			
			// aapt resource value: 0x7f0c0031
			public const int default_activity_button = 2131492913;
			
			// aapt resource value: 0x7f0c00e5
			public const int description = 2131493093;
			
			// aapt resource value: 0x7f0c000f
			public const int disableHome = 2131492879;
			
			// aapt resource value: 0x7f0c0028
			public const int dismiss = 2131492904;
			
			// aapt resource value: 0x7f0c0196
			public const int document_thumbnail_preview = 2131493270;
			
			// aapt resource value: 0x7f0c0197
			public const int dosCriteria = 2131493271;
			
			// aapt resource value: 0x7f0c0198
			public const int dosSearch = 2131493272;
			
			// aapt resource value: 0x7f0c0159
			public const int down_doc = 2131493209;
			
			// aapt resource value: 0x7f0c010c
			public const int drawer_layout = 2131493132;
			
			// aapt resource value: 0x7f0c012d
			public const int editText1 = 2131493165;
			
			// aapt resource value: 0x7f0c0140
			public const int editText2 = 2131493184;
			
			// aapt resource value: 0x7f0c00ec
			public const int editTextDescription = 2131493100;
			
			// aapt resource value: 0x7f0c00eb
			public const int editTextName = 2131493099;
			
			// aapt resource value: 0x7f0c004d
			public const int edit_query = 2131492941;
			
			// aapt resource value: 0x7f0c001d
			public const int end = 2131492893;
			
			// aapt resource value: 0x7f0c013c
			public const int end_padder = 2131493180;
			
			// aapt resource value: 0x7f0c0061
			public const int etabliss = 2131492961;
			
			// aapt resource value: 0x7f0c014f
			public const int example_lv_list = 2131493199;
			
			// aapt resource value: 0x7f0c014a
			public const int example_row_b_action_3 = 2131493194;
			
			// aapt resource value: 0x7f0c00ba
			public const int exigibility = 2131493050;
			
			// aapt resource value: 0x7f0c002f
			public const int expand_activities_button = 2131492911;
			
			// aapt resource value: 0x7f0c0042
			public const int expanded_menu = 2131492930;
			
			// aapt resource value: 0x7f0c019a
			public const int fav_off = 2131493274;
			
			// aapt resource value: 0x7f0c019b
			public const int fav_on = 2131493275;
			
			// aapt resource value: 0x7f0c0156
			public const int favourites_add_item = 2131493206;
			
			// aapt resource value: 0x7f0c0157
			public const int favourites_remove_item = 2131493207;
			
			// aapt resource value: 0x7f0c0121
			public const int filename = 2131493153;
			
			// aapt resource value: 0x7f0c0122
			public const int filenumber = 2131493154;
			
			// aapt resource value: 0x7f0c019c
			public const int filesize = 2131493276;
			
			// aapt resource value: 0x7f0c00a8
			public const int firstName = 2131493032;
			
			// aapt resource value: 0x7f0c00b0
			public const int fj1 = 2131493040;
			
			// aapt resource value: 0x7f0c00b1
			public const int fj2 = 2131493041;
			
			// aapt resource value: 0x7f0c005f
			public const int fonction = 2131492959;
			
			// aapt resource value: 0x7f0c00b2
			public const int formejur = 2131493042;
			
			// aapt resource value: 0x7f0c014b
			public const int front = 2131493195;
			
			// aapt resource value: 0x7f0c006b
			public const int geoloc = 2131492971;
			
			// aapt resource value: 0x7f0c0e00
			public const int geolocpro = 2131496448;
			
			// aapt resource value: 0x7f0c00a0
			public const int getcount = 2131493024;
			
			// aapt resource value: 0x7f0c00e3
			public const int grid = 2131493091;
			
			// aapt resource value: 0x7f0c005a
			public const int grid_about = 2131492954;
			
			// aapt resource value: 0x7f0c0074
			public const int grid_assistants = 2131492980;
			
			// aapt resource value: 0x7f0c0106
			public const int grid_document_favorite = 2131493126;
			
			// aapt resource value: 0x7f0c009d
			public const int grid_documents = 2131493021;
			
			// aapt resource value: 0x7f0c006f
			public const int grid_favorite = 2131492975;
			
			// aapt resource value: 0x7f0c012f
			public const int grid_notes = 2131493167;
			
			// aapt resource value: 0x7f0c013e
			public const int grid_params = 2131493182;
			
			// aapt resource value: 0x7f0c0130
			public const int grid_twitter = 2131493168;
			
			// aapt resource value: 0x7f0c00e8
			public const int header = 2131493096;
			
			// aapt resource value: 0x7f0c0004
			public const int home = 2131492868;
			
			// aapt resource value: 0x7f0c0010
			public const int homeAsUp = 2131492880;
			
			// aapt resource value: 0x7f0c0033
			public const int icon = 2131492915;
			
			// aapt resource value: 0x7f0c009f
			public const int idgroup = 2131493023;
			
			// aapt resource value: 0x7f0c0021
			public const int ifRoom = 2131492897;
			
			// aapt resource value: 0x7f0c0030
			public const int image = 2131492912;
			
			// aapt resource value: 0x7f0c010d
			public const int imageAnimation = 2131493133;
			
			// aapt resource value: 0x7f0c0082
			public const int imageButton1 = 2131492994;
			
			// aapt resource value: 0x7f0c0097
			public const int imageButton2 = 2131493015;
			
			// aapt resource value: 0x7f0c00ee
			public const int imageView1 = 2131493102;
			
			// aapt resource value: 0x7f0c0087
			public const int imagebalance = 2131492999;
			
			// aapt resource value: 0x7f0c01a1
			public const int imgSearch = 2131493281;
			
			// aapt resource value: 0x7f0c01a0
			public const int img_loading = 2131493280;
			
			// aapt resource value: 0x7f0c00b7
			public const int imposition = 2131493047;
			
			// aapt resource value: 0x7f0c01a2
			public const int inSearch = 2131493282;
			
			// aapt resource value: 0x7f0c014e
			public const int indic = 2131493198;
			
			// aapt resource value: 0x7f0c013b
			public const int info = 2131493179;
			
			// aapt resource value: 0x7f0c00f5
			public const int insertsSpinner = 2131493109;
			
			// aapt resource value: 0x7f0c00b4
			public const int integrfisc = 2131493044;
			
			// aapt resource value: 0x7f0c00cb
			public const int isfreetable3 = 2131493067;
			
			// aapt resource value: 0x7f0c00ce
			public const int isfreetable4 = 2131493070;
			
			// aapt resource value: 0x7f0c00d1
			public const int isfreetable5 = 2131493073;
			
			// aapt resource value: 0x7f0c00d4
			public const int isfreetable6 = 2131493076;
			
			// aapt resource value: 0x7f0c00d7
			public const int isfreetable7 = 2131493079;
			
			// aapt resource value: 0x7f0c00da
			public const int isfreetable8 = 2131493082;
			
			// aapt resource value: 0x7f0c00dd
			public const int isfreetable9 = 2131493085;
			
			// aapt resource value: 0x7f0c00e0
			public const int isfreetableA = 2131493088;
			
			// aapt resource value: 0x7f0c00c8
			public const int isfreetablevisible2 = 2131493064;
			
			// aapt resource value: 0x7f0c00bc
			public const int isressource1 = 2131493052;
			
			// aapt resource value: 0x7f0c00c5
			public const int istablelibre1 = 2131493061;
			
			// aapt resource value: 0x7f0c0118
			public const int item_imageView = 2131493144;
			
			// aapt resource value: 0x7f0c0119
			public const int item_text = 2131493145;
			
			// aapt resource value: 0x7f0c01a4
			public const int layoutListBase_textView_item = 2131493284;
			
			// aapt resource value: 0x7f0c01a5
			public const int layoutListBase_textView_subTitle = 2131493285;
			
			// aapt resource value: 0x7f0c01a6
			public const int layoutListBase_textView_title = 2131493286;
			
			// aapt resource value: 0x7f0c01a3
			public const int layout_listBase_radioButton_document = 2131493283;
			
			// aapt resource value: 0x7f0c011e
			public const int layout_modif = 2131493150;
			
			// aapt resource value: 0x7f0c008f
			public const int layoutadressepro = 2131493007;
			
			// aapt resource value: 0x7f0c0025
			public const int left = 2131492901;
			
			// aapt resource value: 0x7f0c010f
			public const int left_drawer = 2131493135;
			
			// aapt resource value: 0x7f0c008b
			public const int lib = 2131493003;
			
			// aapt resource value: 0x7f0c0136
			public const int line1 = 2131493174;
			
			// aapt resource value: 0x7f0c0139
			public const int line3 = 2131493177;
			
			// aapt resource value: 0x7f0c005c
			public const int linearLayout = 2131492956;
			
			// aapt resource value: 0x7f0c00e6
			public const int linearLayout1 = 2131493094;
			
			// aapt resource value: 0x7f0c0076
			public const int linearcontact = 2131492982;
			
			// aapt resource value: 0x7f0c000c
			public const int listMode = 2131492876;
			
			// aapt resource value: 0x7f0c0032
			public const int list_item = 2131492914;
			
			// aapt resource value: 0x7f0c0124
			public const int list_item_title = 2131493156;
			
			// aapt resource value: 0x7f0c01a9
			public const int loading = 2131493289;
			
			// aapt resource value: 0x7f0c0081
			public const int mail = 2131492993;
			
			// aapt resource value: 0x7f0c00aa
			public const int mcloture = 2131493034;
			
			// aapt resource value: 0x7f0c00a9
			public const int mcloturetxt = 2131493033;
			
			// aapt resource value: 0x7f0c0134
			public const int media_actions = 2131493172;
			
			// aapt resource value: 0x7f0c01b1
			public const int menuitemtextview = 2131493297;
			
			// aapt resource value: 0x7f0c001e
			public const int middle = 2131492894;
			
			// aapt resource value: 0x7f0c0017
			public const int multiply = 2131492887;
			
			// aapt resource value: 0x7f0c00ad
			public const int naf1 = 2131493037;
			
			// aapt resource value: 0x7f0c00ae
			public const int naf2 = 2131493038;
			
			// aapt resource value: 0x7f0c00af
			public const int naf3 = 2131493039;
			
			// aapt resource value: 0x7f0c008a
			public const int name = 2131493002;
			
			// aapt resource value: 0x7f0c01b2
			public const int nbr_documents = 2131493298;
			
			// aapt resource value: 0x7f0c0022
			public const int never = 2131492898;
			
			// aapt resource value: 0x7f0c0011
			public const int none = 2131492881;
			
			// aapt resource value: 0x7f0c000d
			public const int normal = 2131492877;
			
			// aapt resource value: 0x7f0c0088
			public const int number = 2131493000;
			
			// aapt resource value: 0x7f0c00a4
			public const int pager = 2131493028;
			
			// aapt resource value: 0x7f0c0071
			public const int pager_assistants = 2131492977;
			
			// aapt resource value: 0x7f0c0104
			public const int pager_document = 2131493124;
			
			// aapt resource value: 0x7f0c0108
			public const int pager_documents = 2131493128;
			
			// aapt resource value: 0x7f0c0160
			public const int pagercalendarCenter = 2131493216;
			
			// aapt resource value: 0x7f0c00b3
			public const int paiecab = 2131493043;
			
			// aapt resource value: 0x7f0c0037
			public const int parentPanel = 2131492919;
			
			// aapt resource value: 0x7f0c00bb
			public const int periodicity = 2131493051;
			
			// aapt resource value: 0x7f0c007f
			public const int phone = 2131492991;
			
			// aapt resource value: 0x7f0c0145
			public const int play = 2131493189;
			
			// aapt resource value: 0x7f0c0083
			public const int principalayout = 2131492995;
			
			// aapt resource value: 0x7f0c0095
			public const int procodepost = 2131493013;
			
			// aapt resource value: 0x7f0c01b4
			public const int progress = 2131493300;
			
			// aapt resource value: 0x7f0c00e4
			public const int progressBar = 2131493092;
			
			// aapt resource value: 0x7f0c0075
			public const int progressBar1 = 2131492981;
			
			// aapt resource value: 0x7f0c005b
			public const int progressBarAssistant = 2131492955;
			
			// aapt resource value: 0x7f0c0005
			public const int progress_circular = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int progress_horizontal = 2131492870;
			
			// aapt resource value: 0x7f0c0093
			public const int prolibelle = 2131493011;
			
			// aapt resource value: 0x7f0c0094
			public const int prolibellecompl = 2131493012;
			
			// aapt resource value: 0x7f0c0092
			public const int pronomvoie = 2131493010;
			
			// aapt resource value: 0x7f0c0090
			public const int pronum = 2131493008;
			
			// aapt resource value: 0x7f0c0091
			public const int pronumcompl = 2131493009;
			
			// aapt resource value: 0x7f0c00f8
			public const int properties = 2131493112;
			
			// aapt resource value: 0x7f0c0096
			public const int proville = 2131493014;
			
			// aapt resource value: 0x7f0c01b8
			public const int pullToRefresh = 2131493304;
			
			// aapt resource value: 0x7f0c0045
			public const int radio = 2131492933;
			
			// aapt resource value: 0x7f0c00f0
			public const int radio_dossiertype = 2131493104;
			
			// aapt resource value: 0x7f0c00f1
			public const int radio_ninjas = 2131493105;
			
			// aapt resource value: 0x7f0c00f2
			public const int radio_pirates = 2131493106;
			
			// aapt resource value: 0x7f0c0125
			public const int radiobutton = 2131493157;
			
			// aapt resource value: 0x7f0c01b9
			public const int radiogroup = 2131493305;
			
			// aapt resource value: 0x7f0c00ef
			public const int rangement = 2131493103;
			
			// aapt resource value: 0x7f0c01ba
			public const int recentDocumentsGridViewId = 2131493306;
			
			// aapt resource value: 0x7f0c01bb
			public const int recentDocumentsRefresherLayoutId = 2131493307;
			
			// aapt resource value: 0x7f0c0144
			public const int record = 2131493188;
			
			// aapt resource value: 0x7f0c009c
			public const int refresher = 2131493020;
			
			// aapt resource value: 0x7f0c0073
			public const int refresher_assistants = 2131492979;
			
			// aapt resource value: 0x7f0c0105
			public const int refresher_documents = 2131493125;
			
			// aapt resource value: 0x7f0c00b6
			public const int regimeimpo = 2131493046;
			
			// aapt resource value: 0x7f0c007a
			public const int relativeLayout3 = 2131492986;
			
			// aapt resource value: 0x7f0c00bf
			public const int relativeisressource2 = 2131493055;
			
			// aapt resource value: 0x7f0c00c2
			public const int relativeisressource3 = 2131493058;
			
			// aapt resource value: 0x7f0c0029
			public const int reveal = 2131492905;
			
			// aapt resource value: 0x7f0c002a
			public const int revealDismiss = 2131492906;
			
			// aapt resource value: 0x7f0c01bc
			public const int rgDossierType = 2131493308;
			
			// aapt resource value: 0x7f0c0026
			public const int right = 2131492902;
			
			// aapt resource value: 0x7f0c01bd
			public const int rootGridView = 2131493309;
			
			// aapt resource value: 0x7f0c0018
			public const int screen = 2131492888;
			
			// aapt resource value: 0x7f0c003f
			public const int scrollIndicatorDown = 2131492927;
			
			// aapt resource value: 0x7f0c003c
			public const int scrollIndicatorUp = 2131492924;
			
			// aapt resource value: 0x7f0c003d
			public const int scrollView = 2131492925;
			
			// aapt resource value: 0x7f0c00a5
			public const int searchList = 2131493029;
			
			// aapt resource value: 0x7f0c004f
			public const int search_badge = 2131492943;
			
			// aapt resource value: 0x7f0c004e
			public const int search_bar = 2131492942;
			
			// aapt resource value: 0x7f0c0050
			public const int search_button = 2131492944;
			
			// aapt resource value: 0x7f0c0055
			public const int search_close_btn = 2131492949;
			
			// aapt resource value: 0x7f0c0051
			public const int search_edit_frame = 2131492945;
			
			// aapt resource value: 0x7f0c0057
			public const int search_go_btn = 2131492951;
			
			// aapt resource value: 0x7f0c0052
			public const int search_mag_icon = 2131492946;
			
			// aapt resource value: 0x7f0c0053
			public const int search_plate = 2131492947;
			
			// aapt resource value: 0x7f0c0054
			public const int search_src_text = 2131492948;
			
			// aapt resource value: 0x7f0c0058
			public const int search_voice_btn = 2131492952;
			
			// aapt resource value: 0x7f0c0059
			public const int select_dialog_listview = 2131492953;
			
			// aapt resource value: 0x7f0c007c
			public const int service = 2131492988;
			
			// aapt resource value: 0x7f0c0154
			public const int settings = 2131493204;
			
			// aapt resource value: 0x7f0c015a
			public const int share = 2131493210;
			
			// aapt resource value: 0x7f0c0044
			public const int shortcut = 2131492932;
			
			// aapt resource value: 0x7f0c0012
			public const int showCustom = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int showHome = 2131492883;
			
			// aapt resource value: 0x7f0c0014
			public const int showTitle = 2131492884;
			
			// aapt resource value: 0x7f0c00ac
			public const int siren = 2131493036;
			
			// aapt resource value: 0x7f0c00ab
			public const int sirentxt = 2131493035;
			
			// aapt resource value: 0x7f0c0036
			public const int spacer = 2131492918;
			
			// aapt resource value: 0x7f0c01c1
			public const int spinnerCupboard = 2131493313;
			
			// aapt resource value: 0x7f0c01c2
			public const int spinnerInsert = 2131493314;
			
			// aapt resource value: 0x7f0c01c3
			public const int spinnerWorkBook = 2131493315;
			
			// aapt resource value: 0x7f0c0007
			public const int split_action_bar = 2131492871;
			
			// aapt resource value: 0x7f0c0019
			public const int src_atop = 2131492889;
			
			// aapt resource value: 0x7f0c001a
			public const int src_in = 2131492890;
			
			// aapt resource value: 0x7f0c001b
			public const int src_over = 2131492891;
			
			// aapt resource value: 0x7f0c0133
			public const int status_bar_latest_event_content = 2131493171;
			
			// aapt resource value: 0x7f0c0146
			public const int stoprecord = 2131493190;
			
			// aapt resource value: 0x7f0c0056
			public const int submit_area = 2131492950;
			
			// aapt resource value: 0x7f0c013d
			public const int switch1 = 2131493181;
			
			// aapt resource value: 0x7f0c000e
			public const int tabMode = 2131492878;
			
			// aapt resource value: 0x7f0c00c6
			public const int tablelibre1 = 2131493062;
			
			// aapt resource value: 0x7f0c00c9
			public const int tablelibre2 = 2131493065;
			
			// aapt resource value: 0x7f0c00cc
			public const int tablelibre3 = 2131493068;
			
			// aapt resource value: 0x7f0c00cf
			public const int tablelibre4 = 2131493071;
			
			// aapt resource value: 0x7f0c00d2
			public const int tablelibre5 = 2131493074;
			
			// aapt resource value: 0x7f0c00d5
			public const int tablelibre6 = 2131493077;
			
			// aapt resource value: 0x7f0c00d8
			public const int tablelibre7 = 2131493080;
			
			// aapt resource value: 0x7f0c00db
			public const int tablelibre8 = 2131493083;
			
			// aapt resource value: 0x7f0c00de
			public const int tablelibre9 = 2131493086;
			
			// aapt resource value: 0x7f0c00e1
			public const int tablelibreA = 2131493089;
			
			// aapt resource value: 0x7f0c00c7
			public const int tablelibrenom1 = 2131493063;
			
			// aapt resource value: 0x7f0c00ca
			public const int tablelibrenom2 = 2131493066;
			
			// aapt resource value: 0x7f0c00cd
			public const int tablelibrenom3 = 2131493069;
			
			// aapt resource value: 0x7f0c00d0
			public const int tablelibrenom4 = 2131493072;
			
			// aapt resource value: 0x7f0c00d3
			public const int tablelibrenom5 = 2131493075;
			
			// aapt resource value: 0x7f0c00d6
			public const int tablelibrenom6 = 2131493078;
			
			// aapt resource value: 0x7f0c00d9
			public const int tablelibrenom7 = 2131493081;
			
			// aapt resource value: 0x7f0c00dc
			public const int tablelibrenom8 = 2131493084;
			
			// aapt resource value: 0x7f0c00df
			public const int tablelibrenom9 = 2131493087;
			
			// aapt resource value: 0x7f0c00e2
			public const int tablelibrenomA = 2131493090;
			
			// aapt resource value: 0x7f0c00a3
			public const int tabs = 2131493027;
			
			// aapt resource value: 0x7f0c0070
			public const int tabs_assistants = 2131492976;
			
			// aapt resource value: 0x7f0c0107
			public const int tabs_documents = 2131493127;
			
			// aapt resource value: 0x7f0c0064
			public const int team = 2131492964;
			
			// aapt resource value: 0x7f0c013a
			public const int text = 2131493178;
			
			// aapt resource value: 0x7f0c00a1
			public const int text1 = 2131493025;
			
			// aapt resource value: 0x7f0c00a2
			public const int text2 = 2131493026;
			
			// aapt resource value: 0x7f0c003e
			public const int textSpacerNoButtons = 2131492926;
			
			// aapt resource value: 0x7f0c012b
			public const int textView1 = 2131493163;
			
			// aapt resource value: 0x7f0c00e7
			public const int textView2 = 2131493095;
			
			// aapt resource value: 0x7f0c007b
			public const int textView5 = 2131492987;
			
			// aapt resource value: 0x7f0c007d
			public const int textView7 = 2131492989;
			
			// aapt resource value: 0x7f0c01c4
			public const int textViewCustomerName = 2131493316;
			
			// aapt resource value: 0x7f0c01c5
			public const int textViewDossierCode = 2131493317;
			
			// aapt resource value: 0x7f0c01c6
			public const int textViewDossierName = 2131493318;
			
			// aapt resource value: 0x7f0c0123
			public const int text_menu = 2131493155;
			
			// aapt resource value: 0x7f0c00f7
			public const int thumbnail = 2131493111;
			
			// aapt resource value: 0x7f0c0137
			public const int time = 2131493175;
			
			// aapt resource value: 0x7f0c0034
			public const int title = 2131492916;
			
			// aapt resource value: 0x7f0c0039
			public const int title_template = 2131492921;
			
			// aapt resource value: 0x7f0c009e
			public const int toclist = 2131493022;
			
			// aapt resource value: 0x7f0c0038
			public const int topPanel = 2131492920;
			
			// aapt resource value: 0x7f0c01c7
			public const int tvCount = 2131493319;
			
			// aapt resource value: 0x7f0c01c8
			public const int tvId = 2131493320;
			
			// aapt resource value: 0x7f0c0147
			public const int tvTimer = 2131493191;
			
			// aapt resource value: 0x7f0c01c9
			public const int tvValue = 2131493321;
			
			// aapt resource value: 0x7f0c01ca
			public const int tvValueLine2 = 2131493322;
			
			// aapt resource value: 0x7f0c00b8
			public const int tvacab = 2131493048;
			
			// aapt resource value: 0x7f0c0126
			public const int twitterlogo = 2131493158;
			
			// aapt resource value: 0x7f0c0148
			public const int txtNotes = 2131493192;
			
			// aapt resource value: 0x7f0c0008
			public const int up = 2131492872;
			
			// aapt resource value: 0x7f0c0015
			public const int useLogo = 2131492885;
			
			// aapt resource value: 0x7f0c0120
			public const int user = 2131493152;
			
			// aapt resource value: 0x7f0c008e
			public const int ville = 2131493006;
			
			// aapt resource value: 0x7f0c0155
			public const int waiting = 2131493205;
			
			// aapt resource value: 0x7f0c0023
			public const int withText = 2131492899;
			
			// aapt resource value: 0x7f0c00f4
			public const int workbooksSpinner = 2131493108;
			
			// aapt resource value: 0x7f0c0016
			public const int wrap_content = 2131492886;
			
			static Id()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Integer
		{
			
			// aapt resource value: 0x7f0a0001
			public const int abc_config_activityDefaultDur = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int abc_config_activityShortDur = 2131361794;
			
			// aapt resource value: 0x7f0a0000
			public const int abc_max_action_buttons = 2131361792;
			
			// aapt resource value: 0x7f0a0003
			public const int cancel_button_image_alpha = 2131361795;
			
			// aapt resource value: 0x7f0a0005
			public const int command_columns = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int customers_columns = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int documents_columns = 2131361799;
			
			// aapt resource value: 0x7f0a0004
			public const int status_bar_notification_info_maxnum = 2131361796;

			static Integer()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public class Layout
		{
			// aapt resource value: 0x7f030d00
			public const int item_document_tree = 2130906368;
			
			
			// aapt resource value: 0x7f03006e
			public const int AssistantDetailView = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int AssistantView = 2130903151;
			
			// aapt resource value: 0x7f030069
			public const int BackgroundImage = 2130903145;
			
			// aapt resource value: 0x7f030070
			public const int ContactView = 2130903152;
			
			// aapt resource value: 0x7f030072
			public const int CustomersSearchViewController = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int CustomersViewController = 2130903155;
			
			// aapt resource value: 0x7f030071
			public const int Customers_Links = 2130903153;
			
			// aapt resource value: 0x7f030075
			public const int FavoritesAssistantsView = 2130903157;
			
			// aapt resource value: 0x7f03006a
			public const int KeyBoardPcView = 2130903146;
			
			// aapt resource value: 0x7f03006b
			public const int Loading = 2130903147;
			
			// aapt resource value: 0x7f030079
			public const int MenuImageListCallout = 2130903161;
			
			// aapt resource value: 0x7f03007a
			public const int MenuImageListSelection = 2130903162;
			
			// aapt resource value: 0x7f03007f
			public const int RecentAssistantsView = 2130903167;
			
			// aapt resource value: 0x7f030080
			public const int TasksListCell = 2130903168;
			
			// aapt resource value: 0x7f030000
			public const int abc_action_bar_title_item = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_up_container = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_bar_view_list_nav_layout = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_menu_item_layout = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_menu_layout = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_mode_bar = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_action_mode_close_item_material = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_activity_chooser_view = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_activity_chooser_view_list_item = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_alert_dialog_button_bar_material = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_alert_dialog_material = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_dialog_title_material = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_expanded_menu_layout = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_list_menu_item_checkbox = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_list_menu_item_icon = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_list_menu_item_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_radio = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_popup_menu_item_layout = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_screen_content_include = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_screen_simple = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_screen_simple_overlay_action_mode = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_screen_toolbar = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_search_dropdown_item_icons_2line = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int abc_search_view = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int abc_select_dialog_material = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int about = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int assistant_detail = 2130903066;
			
			// aapt resource value: 0x7f03006d
			public const int assistant_listitem = 2130903149;
			
			// aapt resource value: 0x7f03001b
			public const int assistants_favoris = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int assistants_main = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int assistants_recent = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int contact_detail = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int contributor_detail = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int custom_tab = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int customer_civility = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int customer_documents = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int customer_links = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int customer_links_groupitem = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int customer_links_listitem = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int customer_page = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int customer_search = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int customer_search_groupitem = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int customer_search_listitem = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int customer_tax = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int customers_favorites = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int customers_main = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int customers_recents = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int dialog_add_member = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int document_add = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int document_apercu = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int document_info = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int document_page = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int document_search = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int document_thumbnail = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int document_tree_itemradio = 2130903093;
			
			// aapt resource value: 0x7f030074
			public const int documents_archive = 2130903156;
			
			// aapt resource value: 0x7f030036
			public const int documents_favorites = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int documents_main = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int documents_recents = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int documents_tree = 2130903097;
			
			// aapt resource value: 0x7f030076
			public const int fragment_document_apercu = 2130903158;
			
			// aapt resource value: 0x7f030077
			public const int fragment_recentdocuments = 2130903159;
			
			// aapt resource value: 0x7f03003a
			public const int group_cupboard = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int group_insert = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int group_workbook = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int header_gradient = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int home_menu = 2130903102;
			
			// aapt resource value: 0x7f030078
			public const int homemenu = 2130903160;
			
			// aapt resource value: 0x7f03003f
			public const int item_about = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int item_assistant = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int item_command = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int item_cupboard = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int item_customer = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int item_document = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int item_dossier = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int item_insert = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int item_mainmenu = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int item_mainmenu_separator = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int item_radio = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int item_spinner_empty = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int item_twitter = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int item_workbook = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int LoginView = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int Main = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int MainMenuView = 2130903119;
			
			// aapt resource value: 0x7f03007b
			public const int menuitem = 2130903163;
			
			// aapt resource value: 0x7f030050
			public const int notification_media_action = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int notification_media_cancel_action = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int notification_template_big_media = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int notification_template_big_media_narrow = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int notification_template_lines = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int notification_template_media = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int notification_template_part_chronometer = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int notification_template_part_time = 2130903127;
			
			// aapt resource value: 0x7f03006c
			public const int page_about = 2130903148;
			
			// aapt resource value: 0x7f03007c
			public const int page_document_thumbnail = 2130903164;
			
			// aapt resource value: 0x7f03007d
			public const int page_documents_viewpager = 2130903165;
			
			// aapt resource value: 0x7f03007e
			public const int page_task_main_view = 2130903166;
			
			// aapt resource value: 0x7f030058
			public const int pagerslidingtabstrip_texttab = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int param = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int param_item = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int param_item_feed = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int param_twitter = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int param_twitter_detail = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int select_dialog_item_material = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int select_dialog_multichoice_material = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int select_dialog_singlechoice_material = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int SplashScreen = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int support_simple_spinner_dropdown_item = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int task_detail = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int task_listitem = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int task_listitem_ = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int task_main = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int task_main_ = 2130903143;
			
			// aapt resource value: 0x7f030081
			public const int view_customers = 2130903169;
			
			// aapt resource value: 0x7f030082
			public const int view_customers_recents = 2130903170;
			
			// aapt resource value: 0x7f030083
			public const int view_doc_last = 2130903171;
			
			// aapt resource value: 0x7f030068
			public const int wait_loading = 2130903144;
			
			static Layout()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class Menu
		{
			
			// aapt resource value: 0x7f0e0007
			public const int Customers_detail_options = 2131623943;
			
			// aapt resource value: 0x7f0e0006
			public const int action_fav = 2131623942;
			
			// aapt resource value: 0x7f0e0008
			public const int main = 2131623944;
			
			// aapt resource value: 0x7f0e0000
			public const int mainmenu = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int menu_assistant = 2131623937;
			
			// aapt resource value: 0x7f0e0002
			public const int menu_document = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int menu_favorites = 2131623939;
			
			// aapt resource value: 0x7f0e0004
			public const int menu_notes = 2131623940;
			
			// aapt resource value: 0x7f0e0005
			public const int menu_share = 2131623941;
			
			static Menu()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f060015
			public const int ApplicationName = 2131099669;
			
			// aapt resource value: 0x7f060021
			public const int Cancel = 2131099681;
			
			// aapt resource value: 0x7f060014
			public const int Hello = 2131099668;
			
			// aapt resource value: 0x7f060019
			public const int MenuSearch = 2131099673;
			
			// aapt resource value: 0x7f060020
			public const int Ok = 2131099680;
			
			// aapt resource value: 0x7f06001b
			public const int SearchHint = 2131099675;
			
			// aapt resource value: 0x7f060000
			public const int abc_action_bar_home_description = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int abc_action_bar_home_description_format = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int abc_action_bar_home_subtitle_description_format = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int abc_action_bar_up_description = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int abc_action_menu_overflow_description = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int abc_action_mode_done = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int abc_activity_chooser_view_see_all = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int abc_activitychooserview_choose_application = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int abc_capital_off = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int abc_capital_on = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public const int abc_search_hint = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int abc_searchview_description_clear = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public const int abc_searchview_description_query = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public const int abc_searchview_description_search = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int abc_searchview_description_submit = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public const int abc_searchview_description_voice = 2131099663;
			
			// aapt resource value: 0x7f060010
			public const int abc_shareactionprovider_share_with = 2131099664;
			
			// aapt resource value: 0x7f060011
			public const int abc_shareactionprovider_share_with_application = 2131099665;
			
			// aapt resource value: 0x7f060012
			public const int abc_toolbar_collapse_description = 2131099666;
			
			// aapt resource value: 0x7f06001a
			public const int action_settings = 2131099674;
			
			// aapt resource value: 0x7f060018
			public const int cancel = 2131099672;
			
			// aapt resource value: 0x7f06001d
			public const int drawer_close = 2131099677;
			
			// aapt resource value: 0x7f06001c
			public const int drawer_open = 2131099676;
			
			// aapt resource value: 0x7f06001e
			public const int favourites_add = 2131099678;
			
			// aapt resource value: 0x7f06001f
			public const int favourites_remove = 2131099679;
			
			// aapt resource value: 0x7f060016
			public const int library_name = 2131099670;
			
			// aapt resource value: 0x7f060017
			public const int ok = 2131099671;
			
			// aapt resource value: 0x7f060013
			public const int status_bar_notification_info_overflow = 2131099667;

			static String()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public class Color
		{
			
			// aapt resource value: 0x7f050000
			public const int cyvenix_color = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int other_color = 2131034113;

			static Color()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public class Animation
		{
			
			// aapt resource value: 0x7f040000
			public const int slide_in_top = 2130968576;

			static Animation()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
	}
}
#pragma warning restore 1591
