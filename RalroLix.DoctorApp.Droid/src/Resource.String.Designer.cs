#pragma warning disable 1591

namespace RalroLix.DoctorApp.Droid {
	
	
	public partial class Resource {
		
		public partial class String {
			
			// aapt resource value: 0x7f0a01c3
			public const int AcceptConsultationWhenIsAlreadyClosed = 2131362243;
			
			// aapt resource value: 0x7f0a0111
			public const int AddCreditCardModalNavTitle = 2131362065;
			
			// aapt resource value: 0x7f0a00ed
			public const int AddToFav = 2131362029;
			
			// aapt resource value: 0x7f0a01b7
			public const int ZallariaMember = 2131362231;
			
			// aapt resource value: 0x7f0a00c3
			public const int Agreement = 2131361987;
			
			// aapt resource value: 0x7f0a023a
			public const int AnothorPerson = 2131362362;
			
			// aapt resource value: 0x7f0a0079
			public const int ApplicationName = 2131361913;
			
			// aapt resource value: 0x7f0a0119
			public const int ApplyPromoCode = 2131362073;
			
			// aapt resource value: 0x7f0a00bf
			public const int AreYouADoctor = 2131361983;
			
			// aapt resource value: 0x7f0a01e1
			public const int ValrolioServiceProviderError = 2131362273;
			
			// aapt resource value: 0x7f0a00a5
			public const int BadInternetConnectionErrorMsg = 2131361957;
			
			// aapt resource value: 0x7f0a01ff
			public const int BadgeActionRequired = 2131362303;
			
			// aapt resource value: 0x7f0a01fc
			public const int BadgeClosed = 2131362300;
			
			// aapt resource value: 0x7f0a01fd
			public const int BadgeClosedSystem = 2131362301;
			
			// aapt resource value: 0x7f0a01fe
			public const int BadgeFollowup = 2131362302;
			
			// aapt resource value: 0x7f0a01fa
			public const int BadgeNew = 2131362298;
			
			// aapt resource value: 0x7f0a01fb
			public const int BadgeOpen = 2131362299;
			
			// aapt resource value: 0x7f0a010f
			public const int Balance = 2131362063;
			
			// aapt resource value: 0x7f0a00f5
			public const int BalanceDeductConfirmMsg = 2131362037;
			
			// aapt resource value: 0x7f0a0101
			public const int RalroLixConsultation = 2131362049;
			
			// aapt resource value: 0x7f0a0100
			public const int RalroLixConsultationPrime = 2131362048;
			
			// aapt resource value: 0x7f0a010e
			public const int RalroLixCredit = 2131362062;
			
			// aapt resource value: 0x7f0a0103
			public const int RalroLixFollowup = 2131362051;
			
			// aapt resource value: 0x7f0a0102
			public const int RalroLixFollowupPrime = 2131362050;
			
			// aapt resource value: 0x7f0a00b0
			public const int RalroLixTabTitle = 2131361968;
			
			// aapt resource value: 0x7f0a008e
			public const int CallEnded = 2131361934;
			
			// aapt resource value: 0x7f0a01c9
			public const int CameraPermissionsNeeded = 2131362249;
			
			// aapt resource value: 0x7f0a009f
			public const int Cancel = 2131361951;
			
			// aapt resource value: 0x7f0a01a3
			public const int CantConnectToServer = 2131362211;
			
			// aapt resource value: 0x7f0a022a
			public const int CaptureVideo = 2131362346;
			
			// aapt resource value: 0x7f0a01ae
			public const int ChangePassword = 2131362222;
			
			// aapt resource value: 0x7f0a0200
			public const int ChangeStatus = 2131362304;
			
			// aapt resource value: 0x7f0a01ee
			public const int ChangeStatusContactCenterTitle = 2131362286;
			
			// aapt resource value: 0x7f0a0202
			public const int ChangeStatusNote = 2131362306;
			
			// aapt resource value: 0x7f0a0201
			public const int ChangeStatusTitle = 2131362305;
			
			// aapt resource value: 0x7f0a0158
			public const int ChatAudioNoteUsageHelp = 2131362136;
			
			// aapt resource value: 0x7f0a01cb
			public const int ChatBotDoneButtonTitle = 2131362251;
			
			// aapt resource value: 0x7f0a01dd
			public const int ChatBotRatingSaveRequiredValidationError = 2131362269;
			
			// aapt resource value: 0x7f0a0156
			public const int ChatDisconnectedErrorMsg = 2131362134;
			
			// aapt resource value: 0x7f0a0230
			public const int ChatDoctorAppUserEndedSession1 = 2131362352;
			
			// aapt resource value: 0x7f0a0231
			public const int ChatDoctorAppUserEndedSession2 = 2131362353;
			
			// aapt resource value: 0x7f0a0232
			public const int ChatDoctorAppUserExtendedSessionForToken = 2131362354;
			
			// aapt resource value: 0x7f0a0166
			public const int ChatMenuItemEndConsultation = 2131362150;
			
			// aapt resource value: 0x7f0a0134
			public const int ChatSessionAlreadyEnded = 2131362100;
			
			// aapt resource value: 0x7f0a022f
			public const int ChatSessionCantBeEnded = 2131362351;
			
			// aapt resource value: 0x7f0a014e
			public const int ChatSystemMsgAcceptButton = 2131362126;
			
			// aapt resource value: 0x7f0a0143
			public const int ChatSystemMsgAskUserExtendButton = 2131362115;
			
			// aapt resource value: 0x7f0a0150
			public const int ChatSystemMsgCaseAccepted1 = 2131362128;
			
			// aapt resource value: 0x7f0a0151
			public const int ChatSystemMsgCaseAccepted2 = 2131362129;
			
			// aapt resource value: 0x7f0a0152
			public const int ChatSystemMsgCaseAcceptedConfirm = 2131362130;
			
			// aapt resource value: 0x7f0a014d
			public const int ChatSystemMsgCaseOptions = 2131362125;
			
			// aapt resource value: 0x7f0a0153
			public const int ChatSystemMsgCaseRejected1 = 2131362131;
			
			// aapt resource value: 0x7f0a0154
			public const int ChatSystemMsgCaseRejected2 = 2131362132;
			
			// aapt resource value: 0x7f0a0155
			public const int ChatSystemMsgCaseRejectedConfirm = 2131362133;
			
			// aapt resource value: 0x7f0a0142
			public const int ChatSystemMsgDoctorTimerEndedOptionsMsg = 2131362114;
			
			// aapt resource value: 0x7f0a013e
			public const int ChatSystemMsgEndSessionByDoctorConfirm = 2131362110;
			
			// aapt resource value: 0x7f0a013a
			public const int ChatSystemMsgEndSessionConfirm = 2131362106;
			
			// aapt resource value: 0x7f0a0135
			public const int ChatSystemMsgExtendButton = 2131362101;
			
			// aapt resource value: 0x7f0a0144
			public const int ChatSystemMsgExtendForFreeButton = 2131362116;
			
			// aapt resource value: 0x7f0a0137
			public const int ChatSystemMsgExtendSessionConfirm = 2131362103;
			
			// aapt resource value: 0x7f0a014a
			public const int ChatSystemMsgExtendSessionForFreeConfirm = 2131362122;
			
			// aapt resource value: 0x7f0a0146
			public const int ChatSystemMsgExtendSessionForTokenConfirm = 2131362118;
			
			// aapt resource value: 0x7f0a0145
			public const int ChatSystemMsgImDoneButton = 2131362117;
			
			// aapt resource value: 0x7f0a0136
			public const int ChatSystemMsgNoThanksButton = 2131362102;
			
			// aapt resource value: 0x7f0a014f
			public const int ChatSystemMsgRejectButton = 2131362127;
			
			// aapt resource value: 0x7f0a013b
			public const int ChatSystemMsgSessionEnded1 = 2131362107;
			
			// aapt resource value: 0x7f0a013c
			public const int ChatSystemMsgSessionEnded2 = 2131362108;
			
			// aapt resource value: 0x7f0a013d
			public const int ChatSystemMsgSessionEnded3 = 2131362109;
			
			// aapt resource value: 0x7f0a013f
			public const int ChatSystemMsgSessionEndedByDoctor1 = 2131362111;
			
			// aapt resource value: 0x7f0a0140
			public const int ChatSystemMsgSessionEndedByDoctor2 = 2131362112;
			
			// aapt resource value: 0x7f0a0141
			public const int ChatSystemMsgSessionEndedByDoctorUserMsg = 2131362113;
			
			// aapt resource value: 0x7f0a0138
			public const int ChatSystemMsgSessionExtended1 = 2131362104;
			
			// aapt resource value: 0x7f0a0139
			public const int ChatSystemMsgSessionExtended2 = 2131362105;
			
			// aapt resource value: 0x7f0a014b
			public const int ChatSystemMsgSessionExtendedForFree1 = 2131362123;
			
			// aapt resource value: 0x7f0a014c
			public const int ChatSystemMsgSessionExtendedForFree2 = 2131362124;
			
			// aapt resource value: 0x7f0a0147
			public const int ChatSystemMsgSessionExtendedForToken1 = 2131362119;
			
			// aapt resource value: 0x7f0a0148
			public const int ChatSystemMsgSessionExtendedForToken2 = 2131362120;
			
			// aapt resource value: 0x7f0a0149
			public const int ChatSystemMsgSessionExtendedForToken3 = 2131362121;
			
			// aapt resource value: 0x7f0a0157
			public const int ChatTimerMinutesLeft = 2131362135;
			
			// aapt resource value: 0x7f0a015b
			public const int ChatTutorialStep1 = 2131362139;
			
			// aapt resource value: 0x7f0a0164
			public const int ChatTutorialStep10 = 2131362148;
			
			// aapt resource value: 0x7f0a0165
			public const int ChatTutorialStep11 = 2131362149;
			
			// aapt resource value: 0x7f0a015c
			public const int ChatTutorialStep2 = 2131362140;
			
			// aapt resource value: 0x7f0a015d
			public const int ChatTutorialStep3 = 2131362141;
			
			// aapt resource value: 0x7f0a015e
			public const int ChatTutorialStep4 = 2131362142;
			
			// aapt resource value: 0x7f0a015f
			public const int ChatTutorialStep5 = 2131362143;
			
			// aapt resource value: 0x7f0a0160
			public const int ChatTutorialStep6 = 2131362144;
			
			// aapt resource value: 0x7f0a0161
			public const int ChatTutorialStep7 = 2131362145;
			
			// aapt resource value: 0x7f0a0162
			public const int ChatTutorialStep8 = 2131362146;
			
			// aapt resource value: 0x7f0a0163
			public const int ChatTutorialStep9 = 2131362147;
			
			// aapt resource value: 0x7f0a012d
			public const int ChatUserAppDoctorAcceptMsg = 2131362093;
			
			// aapt resource value: 0x7f0a0131
			public const int ChatUserAppDoctorAskUserToExtendMsg = 2131362097;
			
			// aapt resource value: 0x7f0a0132
			public const int ChatUserAppDoctorExtendedForFreeMsg1 = 2131362098;
			
			// aapt resource value: 0x7f0a0133
			public const int ChatUserAppDoctorExtendedForFreeMsg2 = 2131362099;
			
			// aapt resource value: 0x7f0a012f
			public const int ChatUserAppDoctorRejectMsg2 = 2131362095;
			
			// aapt resource value: 0x7f0a012e
			public const int ChatUserAppDoctorRejecttMsg1 = 2131362094;
			
			// aapt resource value: 0x7f0a012c
			public const int ChatUserAppDoctorWelcomeMsg = 2131362092;
			
			// aapt resource value: 0x7f0a0130
			public const int ChatUserAppTimerEnded = 2131362096;
			
			// aapt resource value: 0x7f0a01e2
			public const int ChatbotValrolioMessageUndoableError = 2131362274;
			
			// aapt resource value: 0x7f0a01de
			public const int ChatbotValrolioRequestTimeOutUserRepeatErrorMsg = 2131362270;
			
			// aapt resource value: 0x7f0a01db
			public const int ChatbotValrolioUnknownMessageTypeError = 2131362267;
			
			// aapt resource value: 0x7f0a01cd
			public const int ChatbotConversationHistoryDZNEmptyTitle = 2131362253;
			
			// aapt resource value: 0x7f0a01cc
			public const int ChatbotConversationHistoryNavTitle = 2131362252;
			
			// aapt resource value: 0x7f0a01dc
			public const int ChatbotDiagnosisMsgCallToActionText = 2131362268;
			
			// aapt resource value: 0x7f0a0087
			public const int ChatbotDoneButtonText = 2131361927;
			
			// aapt resource value: 0x7f0a01da
			public const int ChatbotEmailSendingClientDisabled = 2131362266;
			
			// aapt resource value: 0x7f0a01d9
			public const int ChatbotFeatureUnavailableYetErrorMsg = 2131362265;
			
			// aapt resource value: 0x7f0a0088
			public const int ChatbotHintPhontNumber = 2131361928;
			
			// aapt resource value: 0x7f0a01e8
			public const int ChatbotRatingLayoutAverage = 2131362280;
			
			// aapt resource value: 0x7f0a01ec
			public const int ChatbotRatingLayoutCommentPlaceholder = 2131362284;
			
			// aapt resource value: 0x7f0a01eb
			public const int ChatbotRatingLayoutCommentTitle = 2131362283;
			
			// aapt resource value: 0x7f0a01ea
			public const int ChatbotRatingLayoutExcellent = 2131362282;
			
			// aapt resource value: 0x7f0a01e7
			public const int ChatbotRatingLayoutFair = 2131362279;
			
			// aapt resource value: 0x7f0a01e9
			public const int ChatbotRatingLayoutGood = 2131362281;
			
			// aapt resource value: 0x7f0a01e6
			public const int ChatbotRatingLayoutPoor = 2131362278;
			
			// aapt resource value: 0x7f0a01e4
			public const int ChatbotRatingLayoutTitle = 2131362276;
			
			// aapt resource value: 0x7f0a01e5
			public const int ChatbotRatingLayoutUnrated = 2131362277;
			
			// aapt resource value: 0x7f0a01e3
			public const int ChatbotRatingTitle = 2131362275;
			
			// aapt resource value: 0x7f0a01ce
			public const int ChatbotReportMessage = 2131362254;
			
			// aapt resource value: 0x7f0a01cf
			public const int ChatbotReportMessageActionSheetTitle = 2131362255;
			
			// aapt resource value: 0x7f0a01d1
			public const int ChatbotReportMessageScreenIntro = 2131362257;
			
			// aapt resource value: 0x7f0a01d8
			public const int ChatbotReportMessageScreenLeaveComment = 2131362264;
			
			// aapt resource value: 0x7f0a01d2
			public const int ChatbotReportMessageScreenOption1 = 2131362258;
			
			// aapt resource value: 0x7f0a01d3
			public const int ChatbotReportMessageScreenOption2 = 2131362259;
			
			// aapt resource value: 0x7f0a01d4
			public const int ChatbotReportMessageScreenOption3 = 2131362260;
			
			// aapt resource value: 0x7f0a01d5
			public const int ChatbotReportMessageScreenOption4 = 2131362261;
			
			// aapt resource value: 0x7f0a01d6
			public const int ChatbotReportMessageScreenOption5 = 2131362262;
			
			// aapt resource value: 0x7f0a01d7
			public const int ChatbotReportMessageScreenOption6 = 2131362263;
			
			// aapt resource value: 0x7f0a01d0
			public const int ChatbotReportMessageScreenTitle = 2131362256;
			
			// aapt resource value: 0x7f0a0117
			public const int Checkout = 2131362071;
			
			// aapt resource value: 0x7f0a0116
			public const int CheckoutFailed = 2131362070;
			
			// aapt resource value: 0x7f0a0216
			public const int ChooseDegree = 2131362326;
			
			// aapt resource value: 0x7f0a00ac
			public const int ChooseFromLibrary = 2131361964;
			
			// aapt resource value: 0x7f0a0244
			public const int ChoosePrimaryClassification = 2131362372;
			
			// aapt resource value: 0x7f0a0218
			public const int ChoosePrimarySpecialty = 2131362328;
			
			// aapt resource value: 0x7f0a0246
			public const int ChooseSecondaryClassification = 2131362374;
			
			// aapt resource value: 0x7f0a022b
			public const int ChooseVideoFromLibrary = 2131362347;
			
			// aapt resource value: 0x7f0a0242
			public const int Classification = 2131362370;
			
			// aapt resource value: 0x7f0a024b
			public const int ClassificationSentMsg = 2131362379;
			
			// aapt resource value: 0x7f0a0241
			public const int ClassificationSubmitInfoMsg = 2131362369;
			
			// aapt resource value: 0x7f0a022e
			public const int CliniYear = 2131362350;
			
			// aapt resource value: 0x7f0a0129
			public const int ClinicDZNEmptyButtonTitle = 2131362089;
			
			// aapt resource value: 0x7f0a0128
			public const int ClinicDZNEmptyDescription = 2131362088;
			
			// aapt resource value: 0x7f0a0127
			public const int ClinicDZNEmptyTitle = 2131362087;
			
			// aapt resource value: 0x7f0a022d
			public const int ClinicNavTitle = 2131362349;
			
			// aapt resource value: 0x7f0a00af
			public const int ClinicTabTitle = 2131361967;
			
			// aapt resource value: 0x7f0a01b4
			public const int Close = 2131362228;
			
			// aapt resource value: 0x7f0a0169
			public const int ComplaintMenuItemTitle = 2131362153;
			
			// aapt resource value: 0x7f0a016a
			public const int ComplaintNavTitle = 2131362154;
			
			// aapt resource value: 0x7f0a016d
			public const int ComplaintOption1 = 2131362157;
			
			// aapt resource value: 0x7f0a016e
			public const int ComplaintOption2 = 2131362158;
			
			// aapt resource value: 0x7f0a016f
			public const int ComplaintOption3 = 2131362159;
			
			// aapt resource value: 0x7f0a0170
			public const int ComplaintOption4 = 2131362160;
			
			// aapt resource value: 0x7f0a0171
			public const int ComplaintOption5 = 2131362161;
			
			// aapt resource value: 0x7f0a01a5
			public const int ComplaintReason = 2131362213;
			
			// aapt resource value: 0x7f0a0172
			public const int ComplaintSentMsg = 2131362162;
			
			// aapt resource value: 0x7f0a016b
			public const int ComplaintTextViewLabel = 2131362155;
			
			// aapt resource value: 0x7f0a016c
			public const int ComplaintTextViewPlaceholder = 2131362156;
			
			// aapt resource value: 0x7f0a00a2
			public const int Confirm = 2131361954;
			
			// aapt resource value: 0x7f0a01af
			public const int ConfirmPassword = 2131362223;
			
			// aapt resource value: 0x7f0a0091
			public const int Connecting = 2131361937;
			
			// aapt resource value: 0x7f0a00eb
			public const int Consult = 2131362027;
			
			// aapt resource value: 0x7f0a01c7
			public const int ConsultationChatLocationUnAvailable = 2131362247;
			
			// aapt resource value: 0x7f0a0237
			public const int ConsultationFrom = 2131362359;
			
			// aapt resource value: 0x7f0a012a
			public const int ConsultationTitle = 2131362090;
			
			// aapt resource value: 0x7f0a01f0
			public const int ContactCenterChangeToOfflineStatus = 2131362288;
			
			// aapt resource value: 0x7f0a01ef
			public const int ContactCenterChangeToOnlineStatus = 2131362287;
			
			// aapt resource value: 0x7f0a01f2
			public const int ContactCenterStatusOffline = 2131362290;
			
			// aapt resource value: 0x7f0a01f1
			public const int ContactCenterStatusOnline = 2131362289;
			
			// aapt resource value: 0x7f0a01b3
			public const int Continue = 2131362227;
			
			// aapt resource value: 0x7f0a00ff
			public const int ContinueToCheckout = 2131362047;
			
			// aapt resource value: 0x7f0a0110
			public const int CreditCard = 2131362064;
			
			// aapt resource value: 0x7f0a011a
			public const int CreditCardDeleteUpdateTip = 2131362074;
			
			// aapt resource value: 0x7f0a011b
			public const int CreditCardNone = 2131362075;
			
			// aapt resource value: 0x7f0a0233
			public const int CustomerInfo = 2131362355;
			
			// aapt resource value: 0x7f0a00cc
			public const int DOB = 2131361996;
			
			// aapt resource value: 0x7f0a00d3
			public const int DOBChooseDropDown = 2131362003;
			
			// aapt resource value: 0x7f0a00d2
			public const int DOBPlaceholder = 2131362002;
			
			// aapt resource value: 0x7f0a00df
			public const int DOBReqVal = 2131362015;
			
			// aapt resource value: 0x7f0a021d
			public const int Degree = 2131362333;
			
			// aapt resource value: 0x7f0a0215
			public const int DegreeItemEmpty = 2131362325;
			
			// aapt resource value: 0x7f0a011d
			public const int DeleteCreditCard = 2131362077;
			
			// aapt resource value: 0x7f0a011e
			public const int DeleteCreditCardConfirm = 2131362078;
			
			// aapt resource value: 0x7f0a0226
			public const int DeleteItemConfirm = 2131362342;
			
			// aapt resource value: 0x7f0a023c
			public const int DeniedDoctorExtendConsultationDoctorEndedSessionError = 2131362364;
			
			// aapt resource value: 0x7f0a023b
			public const int DeniedDoctorExtendConsultationUserEnededSessionError = 2131362363;
			
			// aapt resource value: 0x7f0a01a2
			public const int DeviceIsInitialized = 2131362210;
			
			// aapt resource value: 0x7f0a0228
			public const int DiscardUploadVideo = 2131362344;
			
			// aapt resource value: 0x7f0a010b
			public const int DiscountWithAmount = 2131362059;
			
			// aapt resource value: 0x7f0a0207
			public const int DoctorAgreementIAgree = 2131362311;
			
			// aapt resource value: 0x7f0a0205
			public const int DoctorAgreementMsg = 2131362309;
			
			// aapt resource value: 0x7f0a0206
			public const int DoctorAgreementRemember = 2131362310;
			
			// aapt resource value: 0x7f0a0204
			public const int DoctorAgreementWelcome = 2131362308;
			
			// aapt resource value: 0x7f0a00b5
			public const int DontHaveAnAccount = 2131361973;
			
			// aapt resource value: 0x7f0a01ba
			public const int DownloadFileException = 2131362234;
			
			// aapt resource value: 0x7f0a0234
			public const int EPrescriptionMenuItemTitle = 2131362356;
			
			// aapt resource value: 0x7f0a0222
			public const int EditProfile = 2131362338;
			
			// aapt resource value: 0x7f0a00c8
			public const int Email = 2131361992;
			
			// aapt resource value: 0x7f0a00d9
			public const int EmailRegExVal = 2131362009;
			
			// aapt resource value: 0x7f0a00d8
			public const int EmailReqVal = 2131362008;
			
			// aapt resource value: 0x7f0a00ef
			public const int EmergencyWarningMsg = 2131362031;
			
			// aapt resource value: 0x7f0a01b0
			public const int EnterNewPassword = 2131362224;
			
			// aapt resource value: 0x7f0a00be
			public const int Error = 2131361982;
			
			// aapt resource value: 0x7f0a0223
			public const int Example = 2131362339;
			
			// aapt resource value: 0x7f0a0104
			public const int FREE = 2131362052;
			
			// aapt resource value: 0x7f0a018a
			public const int FavouriteNavTitle = 2131362186;
			
			// aapt resource value: 0x7f0a0123
			public const int FilterAll = 2131362083;
			
			// aapt resource value: 0x7f0a0126
			public const int FilterClosed = 2131362086;
			
			// aapt resource value: 0x7f0a0124
			public const int FilterNew = 2131362084;
			
			// aapt resource value: 0x7f0a0125
			public const int FilterOpen = 2131362085;
			
			// aapt resource value: 0x7f0a00ae
			public const int FindDocTabTitle = 2131361966;
			
			// aapt resource value: 0x7f0a00e1
			public const int FindDoctorNavTitle = 2131362017;
			
			// aapt resource value: 0x7f0a00c6
			public const int FirstName = 2131361990;
			
			// aapt resource value: 0x7f0a00d4
			public const int FirstNameReqVal = 2131362004;
			
			// aapt resource value: 0x7f0a00fa
			public const int FollowupButtonTitle = 2131362042;
			
			// aapt resource value: 0x7f0a01aa
			public const int ForgorPasswordEmail = 2131362218;
			
			// aapt resource value: 0x7f0a01a7
			public const int ForgotPassword = 2131362215;
			
			// aapt resource value: 0x7f0a01a9
			public const int ForgotPasswordStepOneInfo = 2131362217;
			
			// aapt resource value: 0x7f0a01ab
			public const int ForgotPasswordStepTwoInfo = 2131362219;
			
			// aapt resource value: 0x7f0a01ac
			public const int ForgotPasswordStepTwoResendInfo = 2131362220;
			
			// aapt resource value: 0x7f0a01a8
			public const int ForgotUserNameOrPassword = 2131362216;
			
			// aapt resource value: 0x7f0a020e
			public const int FullNameArMustBeMoreThanOneWordVal = 2131362318;
			
			// aapt resource value: 0x7f0a020a
			public const int FullNameArabic = 2131362314;
			
			// aapt resource value: 0x7f0a020c
			public const int FullNameArabicReqVal = 2131362316;
			
			// aapt resource value: 0x7f0a020d
			public const int FullNameEnMustBeMoreThanOneWordVal = 2131362317;
			
			// aapt resource value: 0x7f0a0209
			public const int FullNameEnglish = 2131362313;
			
			// aapt resource value: 0x7f0a020b
			public const int FullNameEnglishReqVal = 2131362315;
			
			// aapt resource value: 0x7f0a00ca
			public const int Gender = 2131361994;
			
			// aapt resource value: 0x7f0a00ce
			public const int GenderChooseDropDown = 2131361998;
			
			// aapt resource value: 0x7f0a00cf
			public const int GenderItemEmpty = 2131361999;
			
			// aapt resource value: 0x7f0a00d1
			public const int GenderItemFemale = 2131362001;
			
			// aapt resource value: 0x7f0a00d0
			public const int GenderItemMale = 2131362000;
			
			// aapt resource value: 0x7f0a00cd
			public const int GenderPlaceholder = 2131361997;
			
			// aapt resource value: 0x7f0a00de
			public const int GenderReqVal = 2131362014;
			
			// aapt resource value: 0x7f0a00f9
			public const int GeneralReqVal = 2131362041;
			
			// aapt resource value: 0x7f0a00a6
			public const int GenericErrorMsg = 2131361958;
			
			// aapt resource value: 0x7f0a00c0
			public const int GetOtherAppTitle = 2131361984;
			
			// aapt resource value: 0x7f0a0196
			public const int GlobalizationChangeMsg = 2131362198;
			
			// aapt resource value: 0x7f0a021c
			public const int GraduationYear = 2131362332;
			
			// aapt resource value: 0x7f0a0219
			public const int GraduationYearChooseDropDown = 2131362329;
			
			// aapt resource value: 0x7f0a0078
			public const int Hello = 2131361912;
			
			// aapt resource value: 0x7f0a01be
			public const int HttpStatusCodeForbidden = 2131362238;
			
			// aapt resource value: 0x7f0a01bd
			public const int HttpStatusCodeInternalServerError = 2131362237;
			
			// aapt resource value: 0x7f0a01bf
			public const int HttpStatusCodeUnauthorized = 2131362239;
			
			// aapt resource value: 0x7f0a0090
			public const int IncomingCall = 2131361936;
			
			// aapt resource value: 0x7f0a0095
			public const int IncomingCallFromContactCenter = 2131361941;
			
			// aapt resource value: 0x7f0a0096
			public const int IncomingCallFromPeer2Peer = 2131361942;
			
			// aapt resource value: 0x7f0a0198
			public const int LanguageNameArabic = 2131362200;
			
			// aapt resource value: 0x7f0a0197
			public const int LanguageNameEnglish = 2131362199;
			
			// aapt resource value: 0x7f0a00c7
			public const int LastName = 2131361991;
			
			// aapt resource value: 0x7f0a00d5
			public const int LastNameReqVal = 2131362005;
			
			// aapt resource value: 0x7f0a01df
			public const int LegalAgreeButton = 2131362271;
			
			// aapt resource value: 0x7f0a01e0
			public const int LegalDontAgreeButton = 2131362272;
			
			// aapt resource value: 0x7f0a0220
			public const int LicenseCountry = 2131362336;
			
			// aapt resource value: 0x7f0a021f
			public const int LicenseNumber = 2131362335;
			
			// aapt resource value: 0x7f0a0105
			public const int LimitedTimeOfferWithDiscount = 2131362053;
			
			// aapt resource value: 0x7f0a00bb
			public const int Loading = 2131361979;
			
			// aapt resource value: 0x7f0a009d
			public const int LogOutConfirm = 2131361949;
			
			// aapt resource value: 0x7f0a00b4
			public const int Login = 2131361972;
			
			// aapt resource value: 0x7f0a00b2
			public const int MeTabTitle = 2131361970;
			
			// aapt resource value: 0x7f0a0212
			public const int MedicalDesignationReqVal = 2131362322;
			
			// aapt resource value: 0x7f0a0211
			public const int MedicalGradYearReqVal = 2131362321;
			
			// aapt resource value: 0x7f0a0214
			public const int MedicalLicenseReqVal = 2131362324;
			
			// aapt resource value: 0x7f0a021b
			public const int MedicalSchool = 2131362331;
			
			// aapt resource value: 0x7f0a0210
			public const int MedicalSchoolReqVal = 2131362320;
			
			// aapt resource value: 0x7f0a019e
			public const int MessageDownloadFailedTitle = 2131362206;
			
			// aapt resource value: 0x7f0a01f8
			public const int MessagePublishFailedTitle = 2131362296;
			
			// aapt resource value: 0x7f0a01b6
			public const int MessageUploadFailedTitle = 2131362230;
			
			// aapt resource value: 0x7f0a01c8
			public const int MicrophonePermissionsNeeded = 2131362248;
			
			// aapt resource value: 0x7f0a00cb
			public const int MobileNo = 2131361995;
			
			// aapt resource value: 0x7f0a020f
			public const int MobileReqVal = 2131362319;
			
			// aapt resource value: 0x7f0a00a9
			public const int ModalCancel = 2131361961;
			
			// aapt resource value: 0x7f0a00a8
			public const int ModalDone = 2131361960;
			
			// aapt resource value: 0x7f0a01ad
			public const int MustEnterEmail = 2131362221;
			
			// aapt resource value: 0x7f0a0118
			public const int MustSelectPaymentMethod = 2131362072;
			
			// aapt resource value: 0x7f0a00f1
			public const int NoBalance = 2131362033;
			
			// aapt resource value: 0x7f0a00f2
			public const int NoEnoughTokens = 2131362034;
			
			// aapt resource value: 0x7f0a0080
			public const int NoRecent = 2131361920;
			
			// aapt resource value: 0x7f0a0208
			public const int NotADoctor = 2131362312;
			
			// aapt resource value: 0x7f0a00f0
			public const int NotEmergency = 2131362032;
			
			// aapt resource value: 0x7f0a0224
			public const int Note = 2131362340;
			
			// aapt resource value: 0x7f0a0184
			public const int NotificationDZNEmptyTitle = 2131362180;
			
			// aapt resource value: 0x7f0a0183
			public const int NotificationNavTitle = 2131362179;
			
			// aapt resource value: 0x7f0a00b1
			public const int NotificationsTabTitle = 2131361969;
			
			// aapt resource value: 0x7f0a00a0
			public const int Ok = 2131361952;
			
			// aapt resource value: 0x7f0a01f7
			public const int OpenInMaps = 2131362295;
			
			// aapt resource value: 0x7f0a010c
			public const int OrderTotal = 2131362060;
			
			// aapt resource value: 0x7f0a0240
			public const int OtherClassification = 2131362368;
			
			// aapt resource value: 0x7f0a024a
			public const int OtherClassificationReqVal = 2131362378;
			
			// aapt resource value: 0x7f0a01a0
			public const int P2PVoIPInClosedConsultErrorMsg = 2131362208;
			
			// aapt resource value: 0x7f0a00b8
			public const int Password = 2131361976;
			
			// aapt resource value: 0x7f0a00dc
			public const int PasswordConfirmReqVal = 2131362012;
			
			// aapt resource value: 0x7f0a00c9
			public const int PasswordConfirmation = 2131361993;
			
			// aapt resource value: 0x7f0a01c6
			public const int PasswordContainsEmailOrUserNameVal = 2131362246;
			
			// aapt resource value: 0x7f0a00db
			public const int PasswordLengthVal = 2131362011;
			
			// aapt resource value: 0x7f0a00dd
			public const int PasswordMatchVal = 2131362013;
			
			// aapt resource value: 0x7f0a01c5
			public const int PasswordRegExVal = 2131362245;
			
			// aapt resource value: 0x7f0a00da
			public const int PasswordReqVal = 2131362010;
			
			// aapt resource value: 0x7f0a00ba
			public const int PasswordRequired = 2131361978;
			
			// aapt resource value: 0x7f0a0238
			public const int PatientInfo = 2131362360;
			
			// aapt resource value: 0x7f0a0115
			public const int PaymentSucceededButDeliveryError = 2131362069;
			
			// aapt resource value: 0x7f0a0099
			public const int PickImageDialogTitle = 2131361945;
			
			// aapt resource value: 0x7f0a009a
			public const int PickVideoDialogTitle = 2131361946;
			
			// aapt resource value: 0x7f0a00bc
			public const int PleaseWait = 2131361980;
			
			// aapt resource value: 0x7f0a010a
			public const int Price = 2131362058;
			
			// aapt resource value: 0x7f0a023e
			public const int PrimaryClassification = 2131362366;
			
			// aapt resource value: 0x7f0a0243
			public const int PrimaryClassificationItemEmpty = 2131362371;
			
			// aapt resource value: 0x7f0a0248
			public const int PrimaryClassificationReqVal = 2131362376;
			
			// aapt resource value: 0x7f0a021e
			public const int PrimarySpecialty = 2131362334;
			
			// aapt resource value: 0x7f0a0217
			public const int PrimarySpecialtyItemEmpty = 2131362327;
			
			// aapt resource value: 0x7f0a0213
			public const int PrimarySpecialtyReqVal = 2131362323;
			
			// aapt resource value: 0x7f0a00c5
			public const int PrivacyPolicy = 2131361989;
			
			// aapt resource value: 0x7f0a0106
			public const int ProductCheckoutNavTitle = 2131362054;
			
			// aapt resource value: 0x7f0a00fd
			public const int ProductMarketingBenefitsContent = 2131362045;
			
			// aapt resource value: 0x7f0a00fe
			public const int ProductMarketingBenefitsContentForFollowup = 2131362046;
			
			// aapt resource value: 0x7f0a00fc
			public const int ProductMarketingBenefitsTitle = 2131362044;
			
			// aapt resource value: 0x7f0a00fb
			public const int ProductMarketingNavTitle = 2131362043;
			
			// aapt resource value: 0x7f0a0107
			public const int ProdutCheckoutOrderSectionTitle = 2131362055;
			
			// aapt resource value: 0x7f0a0109
			public const int ProdutCheckoutPaymentMethodsSectionTitle = 2131362057;
			
			// aapt resource value: 0x7f0a0108
			public const int ProdutCheckoutRedeemPromoCodeSectionTitle = 2131362056;
			
			// aapt resource value: 0x7f0a0185
			public const int ProfileNavTitle = 2131362181;
			
			// aapt resource value: 0x7f0a0186
			public const int ProfileStatConsultations = 2131362182;
			
			// aapt resource value: 0x7f0a0188
			public const int ProfileStatDonatedMinutes = 2131362184;
			
			// aapt resource value: 0x7f0a0187
			public const int ProfileStatFavourites = 2131362183;
			
			// aapt resource value: 0x7f0a0189
			public const int ProfileStatTokensBalance = 2131362185;
			
			// aapt resource value: 0x7f0a010d
			public const int PromoCode = 2131362061;
			
			// aapt resource value: 0x7f0a0112
			public const int PromoCodeEmpty = 2131362066;
			
			// aapt resource value: 0x7f0a0114
			public const int PurchaseConfirm = 2131362068;
			
			// aapt resource value: 0x7f0a017c
			public const int RatingAskUserMsg = 2131362172;
			
			// aapt resource value: 0x7f0a017f
			public const int RatingBad = 2131362175;
			
			// aapt resource value: 0x7f0a017e
			public const int RatingGood = 2131362174;
			
			// aapt resource value: 0x7f0a017b
			public const int RatingNavTitle = 2131362171;
			
			// aapt resource value: 0x7f0a017d
			public const int RatingOk = 2131362173;
			
			// aapt resource value: 0x7f0a0181
			public const int RatingReqVal = 2131362177;
			
			// aapt resource value: 0x7f0a0180
			public const int RatingReview = 2131362176;
			
			// aapt resource value: 0x7f0a0182
			public const int RatingSuccessMsg = 2131362178;
			
			// aapt resource value: 0x7f0a008d
			public const int RationalVideoPermission = 2131361933;
			
			// aapt resource value: 0x7f0a01b2
			public const int ReSendVerificationPin = 2131362226;
			
			// aapt resource value: 0x7f0a00ec
			public const int Recommend = 2131362028;
			
			// aapt resource value: 0x7f0a00f6
			public const int Recommendation = 2131362038;
			
			// aapt resource value: 0x7f0a00f8
			public const int RecommendationSentMsg = 2131362040;
			
			// aapt resource value: 0x7f0a019f
			public const int RedownloadMessage = 2131362207;
			
			// aapt resource value: 0x7f0a0221
			public const int RegistrationNote = 2131362337;
			
			// aapt resource value: 0x7f0a01c4
			public const int RejectConsultationWhenIsAlreadyClosed = 2131362244;
			
			// aapt resource value: 0x7f0a01f3
			public const int RejectionReason = 2131362291;
			
			// aapt resource value: 0x7f0a00ee
			public const int RemoveFromFav = 2131362030;
			
			// aapt resource value: 0x7f0a022c
			public const int RemoveItemButtonTitle = 2131362348;
			
			// aapt resource value: 0x7f0a0173
			public const int ReportAbuseMenuItemTitle = 2131362163;
			
			// aapt resource value: 0x7f0a0174
			public const int ReportAbuseNavTitle = 2131362164;
			
			// aapt resource value: 0x7f0a0175
			public const int ReportAbuseOption1 = 2131362165;
			
			// aapt resource value: 0x7f0a0176
			public const int ReportAbuseOption2 = 2131362166;
			
			// aapt resource value: 0x7f0a0177
			public const int ReportAbuseOption3 = 2131362167;
			
			// aapt resource value: 0x7f0a0178
			public const int ReportAbuseOption4 = 2131362168;
			
			// aapt resource value: 0x7f0a0179
			public const int ReportAbuseOption5 = 2131362169;
			
			// aapt resource value: 0x7f0a01a6
			public const int ReportAbuseReason = 2131362214;
			
			// aapt resource value: 0x7f0a017a
			public const int ReportAbuseSentMsg = 2131362170;
			
			// aapt resource value: 0x7f0a01c1
			public const int ReportProblemSubjectTextViewLabel = 2131362241;
			
			// aapt resource value: 0x7f0a01c0
			public const int ReportProblemType = 2131362240;
			
			// aapt resource value: 0x7f0a00f3
			public const int RequestFreeTokens = 2131362035;
			
			// aapt resource value: 0x7f0a00f4
			public const int RequestFreeTokensSuccessMsg = 2131362036;
			
			// aapt resource value: 0x7f0a01f9
			public const int ResendMessage = 2131362297;
			
			// aapt resource value: 0x7f0a01b5
			public const int ReuploadMessage = 2131362229;
			
			// aapt resource value: 0x7f0a0239
			public const int SameUser = 2131362361;
			
			// aapt resource value: 0x7f0a009e
			public const int Save = 2131361950;
			
			// aapt resource value: 0x7f0a00bd
			public const int Saving = 2131361981;
			
			// aapt resource value: 0x7f0a023f
			public const int SecondaryClassification = 2131362367;
			
			// aapt resource value: 0x7f0a0245
			public const int SecondaryClassificationItemEmpty = 2131362373;
			
			// aapt resource value: 0x7f0a0249
			public const int SecondaryClassificationReqVal = 2131362377;
			
			// aapt resource value: 0x7f0a00ea
			public const int SeeAll = 2131362026;
			
			// aapt resource value: 0x7f0a019a
			public const int Send = 2131362202;
			
			// aapt resource value: 0x7f0a0159
			public const int SendPhoto = 2131362137;
			
			// aapt resource value: 0x7f0a01b1
			public const int SendVerificationPin = 2131362225;
			
			// aapt resource value: 0x7f0a0167
			public const int SessionEndedBySystem = 2131362151;
			
			// aapt resource value: 0x7f0a0168
			public const int SessionExtendedByFollowUpRequest = 2131362152;
			
			// aapt resource value: 0x7f0a018e
			public const int SettingsAboutHeader = 2131362190;
			
			// aapt resource value: 0x7f0a018c
			public const int SettingsAccountHeader = 2131362188;
			
			// aapt resource value: 0x7f0a0191
			public const int SettingsFeedback = 2131362193;
			
			// aapt resource value: 0x7f0a0195
			public const int SettingsLanguageHeader = 2131362197;
			
			// aapt resource value: 0x7f0a018f
			public const int SettingsLogOut = 2131362191;
			
			// aapt resource value: 0x7f0a018b
			public const int SettingsNavTitle = 2131362187;
			
			// aapt resource value: 0x7f0a011c
			public const int SettingsPaymentHeader = 2131362076;
			
			// aapt resource value: 0x7f0a0193
			public const int SettingsPrivacyPolicy = 2131362195;
			
			// aapt resource value: 0x7f0a0190
			public const int SettingsReportProblem = 2131362192;
			
			// aapt resource value: 0x7f0a0194
			public const int SettingsSupport = 2131362196;
			
			// aapt resource value: 0x7f0a018d
			public const int SettingsSupportHeader = 2131362189;
			
			// aapt resource value: 0x7f0a0203
			public const int SettingsTabTitle = 2131362307;
			
			// aapt resource value: 0x7f0a0192
			public const int SettingsTermsAndConditions = 2131362194;
			
			// aapt resource value: 0x7f0a00b6
			public const int SignUp = 2131361974;
			
			// aapt resource value: 0x7f0a00c2
			public const int SignUpButtonTitle = 2131361986;
			
			// aapt resource value: 0x7f0a00e0
			public const int SignUpThankYou = 2131362016;
			
			// aapt resource value: 0x7f0a00c1
			public const int SignUpTitle = 2131361985;
			
			// aapt resource value: 0x7f0a009c
			public const int SigningIn = 2131361948;
			
			// aapt resource value: 0x7f0a00b3
			public const int Skip = 2131361971;
			
			// aapt resource value: 0x7f0a012b
			public const int StartFollowup = 2131362091;
			
			// aapt resource value: 0x7f0a01ca
			public const int StoragePermissionsNeeded = 2131362250;
			
			// aapt resource value: 0x7f0a00a3
			public const int Submit = 2131361955;
			
			// aapt resource value: 0x7f0a0247
			public const int SubmitClassificationConfirmMsg = 2131362375;
			
			// aapt resource value: 0x7f0a023d
			public const int SubmitClassificationInfo = 2131362365;
			
			// aapt resource value: 0x7f0a01c2
			public const int SuggestionSubjectTextViewLabel = 2131362242;
			
			// aapt resource value: 0x7f0a00a1
			public const int Sure = 2131361953;
			
			// aapt resource value: 0x7f0a0097
			public const int SwitchToArabic = 2131361943;
			
			// aapt resource value: 0x7f0a0098
			public const int SwitchToEnglish = 2131361944;
			
			// aapt resource value: 0x7f0a00ab
			public const int TakePhoto = 2131361963;
			
			// aapt resource value: 0x7f0a00c4
			public const int TermsOfService = 2131361988;
			
			// aapt resource value: 0x7f0a00a4
			public const int Thanks = 2131361956;
			
			// aapt resource value: 0x7f0a008f
			public const int TouchToReturnToCall = 2131361935;
			
			// aapt resource value: 0x7f0a009b
			public const int TourDone = 2131361947;
			
			// aapt resource value: 0x7f0a0121
			public const int TransactionDate = 2131362081;
			
			// aapt resource value: 0x7f0a011f
			public const int TransactionHistory = 2131362079;
			
			// aapt resource value: 0x7f0a0120
			public const int TransactionHistoryDZNEmptyTitle = 2131362080;
			
			// aapt resource value: 0x7f0a0122
			public const int TransactionRefId = 2131362082;
			
			// aapt resource value: 0x7f0a01a1
			public const int TryAgainLater = 2131362209;
			
			// aapt resource value: 0x7f0a00e2
			public const int TutorialFindDoctorStep1 = 2131362018;
			
			// aapt resource value: 0x7f0a00e3
			public const int TutorialFindDoctorStep2 = 2131362019;
			
			// aapt resource value: 0x7f0a00e4
			public const int TutorialFindDoctorStep3 = 2131362020;
			
			// aapt resource value: 0x7f0a00e5
			public const int TutorialFindDoctorStep4 = 2131362021;
			
			// aapt resource value: 0x7f0a00e6
			public const int TutorialFindDoctorStep5 = 2131362022;
			
			// aapt resource value: 0x7f0a00e7
			public const int TutorialFindDoctorStep6 = 2131362023;
			
			// aapt resource value: 0x7f0a00e9
			public const int TutorialFindDoctorStep65 = 2131362025;
			
			// aapt resource value: 0x7f0a00e8
			public const int TutorialFindDoctorStep7 = 2131362024;
			
			// aapt resource value: 0x7f0a01a4
			public const int TwoActiveCallsError = 2131362212;
			
			// aapt resource value: 0x7f0a0092
			public const int Unknown = 2131361938;
			
			// aapt resource value: 0x7f0a00ad
			public const int UpdateProfilePhoto = 2131361965;
			
			// aapt resource value: 0x7f0a015a
			public const int UploadExistingPhoto = 2131362138;
			
			// aapt resource value: 0x7f0a01b9
			public const int UploadFileException = 2131362233;
			
			// aapt resource value: 0x7f0a0229
			public const int UploadVideo = 2131362345;
			
			// aapt resource value: 0x7f0a0227
			public const int UploadVideoReqVal = 2131362343;
			
			// aapt resource value: 0x7f0a0236
			public const int UserInformation = 2131362358;
			
			// aapt resource value: 0x7f0a0235
			public const int UserMobileNumberLengthVal = 2131362357;
			
			// aapt resource value: 0x7f0a00b7
			public const int UserName = 2131361975;
			
			// aapt resource value: 0x7f0a00d7
			public const int UserNameLengthVal = 2131362007;
			
			// aapt resource value: 0x7f0a00d6
			public const int UserNameReqVal = 2131362006;
			
			// aapt resource value: 0x7f0a00b9
			public const int UserNameRequired = 2131361977;
			
			// aapt resource value: 0x7f0a01b8
			public const int UsernameRegExVal = 2131362232;
			
			// aapt resource value: 0x7f0a0113
			public const int ValidPromoCodeWithDiscount = 2131362067;
			
			// aapt resource value: 0x7f0a019d
			public const int VideoCall = 2131362205;
			
			// aapt resource value: 0x7f0a008c
			public const int VideoCallEnded = 2131361932;
			
			// aapt resource value: 0x7f0a008a
			public const int VideoCallJoinTimeoutEnded = 2131361930;
			
			// aapt resource value: 0x7f0a008b
			public const int VideoCallWaitingJoin = 2131361931;
			
			// aapt resource value: 0x7f0a0225
			public const int VideoSizeNote = 2131362341;
			
			// aapt resource value: 0x7f0a0094
			public const int VoIPConnectionErrorMsgSubTitle = 2131361940;
			
			// aapt resource value: 0x7f0a0093
			public const int VoIPConnectionErrorMsgTitle = 2131361939;
			
			// aapt resource value: 0x7f0a019c
			public const int VoiceCall = 2131362204;
			
			// aapt resource value: 0x7f0a00aa
			public const int Warning = 2131361962;
			
			// aapt resource value: 0x7f0a01f4
			public const int WorkLocationAddressTitle = 2131362292;
			
			// aapt resource value: 0x7f0a01f5
			public const int WorkLocationMapTitle = 2131362293;
			
			// aapt resource value: 0x7f0a01f6
			public const int WorkLocationPickLocationButtonTitle = 2131362294;
			
			// aapt resource value: 0x7f0a00f7
			public const int WriteYourRecommendation = 2131362039;
			
			// aapt resource value: 0x7f0a021a
			public const int YearItemEmpty = 2131362330;
			
			// aapt resource value: 0x7f0a00a7
			public const int Yes = 2131361959;
			
			// aapt resource value: 0x7f0a0039
			public const int abc_action_bar_home_description = 2131361849;
			
			// aapt resource value: 0x7f0a003a
			public const int abc_action_bar_up_description = 2131361850;
			
			// aapt resource value: 0x7f0a003b
			public const int abc_action_menu_overflow_description = 2131361851;
			
			// aapt resource value: 0x7f0a003c
			public const int abc_action_mode_done = 2131361852;
			
			// aapt resource value: 0x7f0a003d
			public const int abc_activity_chooser_view_see_all = 2131361853;
			
			// aapt resource value: 0x7f0a003e
			public const int abc_activitychooserview_choose_application = 2131361854;
			
			// aapt resource value: 0x7f0a003f
			public const int abc_capital_off = 2131361855;
			
			// aapt resource value: 0x7f0a0040
			public const int abc_capital_on = 2131361856;
			
			// aapt resource value: 0x7f0a0055
			public const int abc_font_family_body_1_material = 2131361877;
			
			// aapt resource value: 0x7f0a0056
			public const int abc_font_family_body_2_material = 2131361878;
			
			// aapt resource value: 0x7f0a0057
			public const int abc_font_family_button_material = 2131361879;
			
			// aapt resource value: 0x7f0a0058
			public const int abc_font_family_caption_material = 2131361880;
			
			// aapt resource value: 0x7f0a0059
			public const int abc_font_family_display_1_material = 2131361881;
			
			// aapt resource value: 0x7f0a005a
			public const int abc_font_family_display_2_material = 2131361882;
			
			// aapt resource value: 0x7f0a005b
			public const int abc_font_family_display_3_material = 2131361883;
			
			// aapt resource value: 0x7f0a005c
			public const int abc_font_family_display_4_material = 2131361884;
			
			// aapt resource value: 0x7f0a005d
			public const int abc_font_family_headline_material = 2131361885;
			
			// aapt resource value: 0x7f0a005e
			public const int abc_font_family_menu_material = 2131361886;
			
			// aapt resource value: 0x7f0a005f
			public const int abc_font_family_subhead_material = 2131361887;
			
			// aapt resource value: 0x7f0a0060
			public const int abc_font_family_title_material = 2131361888;
			
			// aapt resource value: 0x7f0a0041
			public const int abc_menu_alt_shortcut_label = 2131361857;
			
			// aapt resource value: 0x7f0a0042
			public const int abc_menu_ctrl_shortcut_label = 2131361858;
			
			// aapt resource value: 0x7f0a0043
			public const int abc_menu_delete_shortcut_label = 2131361859;
			
			// aapt resource value: 0x7f0a0044
			public const int abc_menu_enter_shortcut_label = 2131361860;
			
			// aapt resource value: 0x7f0a0045
			public const int abc_menu_function_shortcut_label = 2131361861;
			
			// aapt resource value: 0x7f0a0046
			public const int abc_menu_meta_shortcut_label = 2131361862;
			
			// aapt resource value: 0x7f0a0047
			public const int abc_menu_shift_shortcut_label = 2131361863;
			
			// aapt resource value: 0x7f0a0048
			public const int abc_menu_space_shortcut_label = 2131361864;
			
			// aapt resource value: 0x7f0a0049
			public const int abc_menu_sym_shortcut_label = 2131361865;
			
			// aapt resource value: 0x7f0a004a
			public const int abc_prepend_shortcut_label = 2131361866;
			
			// aapt resource value: 0x7f0a004b
			public const int abc_search_hint = 2131361867;
			
			// aapt resource value: 0x7f0a004c
			public const int abc_searchview_description_clear = 2131361868;
			
			// aapt resource value: 0x7f0a004d
			public const int abc_searchview_description_query = 2131361869;
			
			// aapt resource value: 0x7f0a004e
			public const int abc_searchview_description_search = 2131361870;
			
			// aapt resource value: 0x7f0a004f
			public const int abc_searchview_description_submit = 2131361871;
			
			// aapt resource value: 0x7f0a0050
			public const int abc_searchview_description_voice = 2131361872;
			
			// aapt resource value: 0x7f0a0051
			public const int abc_shareactionprovider_share_with = 2131361873;
			
			// aapt resource value: 0x7f0a0052
			public const int abc_shareactionprovider_share_with_application = 2131361874;
			
			// aapt resource value: 0x7f0a0053
			public const int abc_toolbar_collapse_description = 2131361875;
			
			// aapt resource value: 0x7f0a0000
			public const int app_name = 2131361792;
			
			// aapt resource value: 0x7f0a0061
			public const int appbar_scrolling_view_behavior = 2131361889;
			
			// aapt resource value: 0x7f0a0062
			public const int bottom_sheet_behavior = 2131361890;
			
			// aapt resource value: 0x7f0a0063
			public const int character_counter_content_description = 2131361891;
			
			// aapt resource value: 0x7f0a0064
			public const int character_counter_pattern = 2131361892;
			
			// aapt resource value: 0x7f0a0081
			public const int chat_message_pressed_to_talk = 2131361921;
			
			// aapt resource value: 0x7f0a0082
			public const int chat_message_release_to_send = 2131361922;
			
			// aapt resource value: 0x7f0a0083
			public const int chat_message_slide_up_to_cancel = 2131361923;
			
			// aapt resource value: 0x7f0a0084
			public const int chat_message_voice_cancel_state = 2131361924;
			
			// aapt resource value: 0x7f0a0022
			public const int com_facebook_device_auth_instructions = 2131361826;
			
			// aapt resource value: 0x7f0a0023
			public const int com_facebook_image_download_unknown_error = 2131361827;
			
			// aapt resource value: 0x7f0a0024
			public const int com_facebook_internet_permission_error_message = 2131361828;
			
			// aapt resource value: 0x7f0a0025
			public const int com_facebook_internet_permission_error_title = 2131361829;
			
			// aapt resource value: 0x7f0a0026
			public const int com_facebook_like_button_liked = 2131361830;
			
			// aapt resource value: 0x7f0a0027
			public const int com_facebook_like_button_not_liked = 2131361831;
			
			// aapt resource value: 0x7f0a0028
			public const int com_facebook_loading = 2131361832;
			
			// aapt resource value: 0x7f0a0029
			public const int com_facebook_loginview_cancel_action = 2131361833;
			
			// aapt resource value: 0x7f0a002a
			public const int com_facebook_loginview_log_in_button = 2131361834;
			
			// aapt resource value: 0x7f0a002b
			public const int com_facebook_loginview_log_in_button_continue = 2131361835;
			
			// aapt resource value: 0x7f0a002c
			public const int com_facebook_loginview_log_in_button_long = 2131361836;
			
			// aapt resource value: 0x7f0a002d
			public const int com_facebook_loginview_log_out_action = 2131361837;
			
			// aapt resource value: 0x7f0a002e
			public const int com_facebook_loginview_log_out_button = 2131361838;
			
			// aapt resource value: 0x7f0a002f
			public const int com_facebook_loginview_logged_in_as = 2131361839;
			
			// aapt resource value: 0x7f0a0030
			public const int com_facebook_loginview_logged_in_using_facebook = 2131361840;
			
			// aapt resource value: 0x7f0a0031
			public const int com_facebook_send_button_text = 2131361841;
			
			// aapt resource value: 0x7f0a0032
			public const int com_facebook_share_button_text = 2131361842;
			
			// aapt resource value: 0x7f0a0033
			public const int com_facebook_smart_device_instructions = 2131361843;
			
			// aapt resource value: 0x7f0a0034
			public const int com_facebook_smart_device_instructions_or = 2131361844;
			
			// aapt resource value: 0x7f0a0035
			public const int com_facebook_smart_login_confirmation_cancel = 2131361845;
			
			// aapt resource value: 0x7f0a0036
			public const int com_facebook_smart_login_confirmation_continue_as = 2131361846;
			
			// aapt resource value: 0x7f0a0037
			public const int com_facebook_smart_login_confirmation_title = 2131361847;
			
			// aapt resource value: 0x7f0a0038
			public const int com_facebook_tooltip_default = 2131361848;
			
			// aapt resource value: 0x7f0a007a
			public const int com_mixpanel_android_close = 2131361914;
			
			// aapt resource value: 0x7f0a007b
			public const int com_mixpanel_android_done = 2131361915;
			
			// aapt resource value: 0x7f0a007c
			public const int com_mixpanel_android_exit = 2131361916;
			
			// aapt resource value: 0x7f0a007d
			public const int com_mixpanel_android_logo = 2131361917;
			
			// aapt resource value: 0x7f0a007e
			public const int com_mixpanel_android_notification_image = 2131361918;
			
			// aapt resource value: 0x7f0a0010
			public const int common_google_play_services_enable_button = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int common_google_play_services_enable_text = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int common_google_play_services_enable_title = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int common_google_play_services_install_button = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int common_google_play_services_install_text = 2131361812;
			
			// aapt resource value: 0x7f0a0015
			public const int common_google_play_services_install_title = 2131361813;
			
			// aapt resource value: 0x7f0a0016
			public const int common_google_play_services_notification_channel_name = 2131361814;
			
			// aapt resource value: 0x7f0a0017
			public const int common_google_play_services_notification_ticker = 2131361815;
			
			// aapt resource value: 0x7f0a000f
			public const int common_google_play_services_unknown_issue = 2131361807;
			
			// aapt resource value: 0x7f0a0018
			public const int common_google_play_services_unsupported_text = 2131361816;
			
			// aapt resource value: 0x7f0a0019
			public const int common_google_play_services_update_button = 2131361817;
			
			// aapt resource value: 0x7f0a001a
			public const int common_google_play_services_update_text = 2131361818;
			
			// aapt resource value: 0x7f0a001b
			public const int common_google_play_services_update_title = 2131361819;
			
			// aapt resource value: 0x7f0a001c
			public const int common_google_play_services_updating_text = 2131361820;
			
			// aapt resource value: 0x7f0a001d
			public const int common_google_play_services_wear_update_text = 2131361821;
			
			// aapt resource value: 0x7f0a001e
			public const int common_open_on_phone = 2131361822;
			
			// aapt resource value: 0x7f0a0085
			public const int common_send = 2131361925;
			
			// aapt resource value: 0x7f0a001f
			public const int common_signin_button_text = 2131361823;
			
			// aapt resource value: 0x7f0a0020
			public const int common_signin_button_text_long = 2131361824;
			
			// aapt resource value: 0x7f0a0086
			public const int content_desc_ignored = 2131361926;
			
			// aapt resource value: 0x7f0a006f
			public const int cube_ptr_hours_ago = 2131361903;
			
			// aapt resource value: 0x7f0a0070
			public const int cube_ptr_last_update = 2131361904;
			
			// aapt resource value: 0x7f0a0071
			public const int cube_ptr_minutes_ago = 2131361905;
			
			// aapt resource value: 0x7f0a0072
			public const int cube_ptr_pull_down = 2131361906;
			
			// aapt resource value: 0x7f0a0073
			public const int cube_ptr_pull_down_to_refresh = 2131361907;
			
			// aapt resource value: 0x7f0a0074
			public const int cube_ptr_refresh_complete = 2131361908;
			
			// aapt resource value: 0x7f0a0075
			public const int cube_ptr_refreshing = 2131361909;
			
			// aapt resource value: 0x7f0a0076
			public const int cube_ptr_release_to_refresh = 2131361910;
			
			// aapt resource value: 0x7f0a0077
			public const int cube_ptr_seconds_ago = 2131361911;
			
			// aapt resource value: 0x7f0a0002
			public const int define_roundedimageview = 2131361794;
			
			// aapt resource value: 0x7f0a0065
			public const int fab_transformation_scrim_behavior = 2131361893;
			
			// aapt resource value: 0x7f0a0066
			public const int fab_transformation_sheet_behavior = 2131361894;
			
			// aapt resource value: 0x7f0a01ed
			public const int fbApp_id = 2131362285;
			
			// aapt resource value: 0x7f0a0089
			public const int font_fontFamily_medium = 2131361929;
			
			// aapt resource value: 0x7f0a000e
			public const int gcm_fallback_notification_channel_label = 2131361806;
			
			// aapt resource value: 0x7f0a0067
			public const int hide_bottom_view_on_scroll_behavior = 2131361895;
			
			// aapt resource value: 0x7f0a0001
			public const int library_name = 2131361793;
			
			// aapt resource value: 0x7f0a0003
			public const int library_roundedimageview_author = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int library_roundedimageview_authorWebsite = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int library_roundedimageview_isOpenSource = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int library_roundedimageview_libraryDescription = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int library_roundedimageview_libraryName = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int library_roundedimageview_libraryVersion = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int library_roundedimageview_libraryWebsite = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int library_roundedimageview_licenseId = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int library_roundedimageview_repositoryLink = 2131361803;
			
			// aapt resource value: 0x7f0a0199
			public const int load_earlier_messages = 2131362201;
			
			// aapt resource value: 0x7f0a0021
			public const int messenger_send_button_text = 2131361825;
			
			// aapt resource value: 0x7f0a0068
			public const int mtrl_chip_close_icon_content_description = 2131361896;
			
			// aapt resource value: 0x7f0a019b
			public const int new_message = 2131362203;
			
			// aapt resource value: 0x7f0a0069
			public const int password_toggle_content_description = 2131361897;
			
			// aapt resource value: 0x7f0a006a
			public const int path_password_eye = 2131361898;
			
			// aapt resource value: 0x7f0a006b
			public const int path_password_eye_mask_strike_through = 2131361899;
			
			// aapt resource value: 0x7f0a006c
			public const int path_password_eye_mask_visible = 2131361900;
			
			// aapt resource value: 0x7f0a006d
			public const int path_password_strike_through = 2131361901;
			
			// aapt resource value: 0x7f0a000c
			public const int place_autocomplete_clear_button = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int place_autocomplete_search_hint = 2131361805;
			
			// aapt resource value: 0x7f0a0054
			public const int search_menu_title = 2131361876;
			
			// aapt resource value: 0x7f0a006e
			public const int status_bar_notification_info_overflow = 2131361902;
			
			// aapt resource value: 0x7f0a007f
			public const int type_your_message = 2131361919;
			
			// aapt resource value: 0x7f0a01bc
			public const int valVideoLengthError = 2131362236;
			
			// aapt resource value: 0x7f0a01bb
			public const int valVoiceNoteLengthError = 2131362235;
		}
	}
}
#pragma warning restore 1591
