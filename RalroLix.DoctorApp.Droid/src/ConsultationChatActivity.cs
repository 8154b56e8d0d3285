/*
 * Drives the doctor's side of a consultation chat on top of ConsultationChatActivityBase. Setup
 * fills the inherited sender and receiver properties with the doctor and the customer taken from
 * ViewModel. The session callbacks then post chat messages, offer follow-up actions and, when a
 * session ends, open the medical classification screen at most once. Toolbar items map to numbered
 * options handled by ContextMenuOptionClicked, which fetches the consultation's last state through
 * BLL before ending a session. The classification screen's result returns through OnActivityResult
 * and is echoed into the chat.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Droid.Core;
using RalroLix.Mobile.Foundation;
using ServiceStack;

namespace RalroLix.DoctorApp.Droid
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class ConsultationChatActivity : ConsultationChatActivityBase
    {
        /// <summary>
        /// The request code tags the classification activity launch so OnActivityResult can
        /// recognise its result among others.
        /// </summary>
        int ConsulttionClassificationRequestCode = 132;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            Setup();

            // The extra is absent on a normal open and defaults to false, so the video call is
            // started only when the launching intent asks for it.
            ShowIncomingVideoCall = Intent.GetBooleanExtra("ShowIncomingVideoCall", false);
            if (ShowIncomingVideoCall)
            {
                MakeVideoCall(false);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // A call left running (minimized) is reached again through its floating button.
            VoIPManager.CreateNewFloatingButton(this, isFromConsultation: true);
        }

        /// <summary>
        /// This guard stops the classification screen from opening twice, for example when both
        /// OnSessionClosed and OnSessionDoctorEnded lead to ShowClassificationModal.
        /// </summary>
        bool classificationModalAppeared;

        /// <summary>
        /// Because the method is async void, callers cannot await it, and any exception thrown
        /// after the first await is not returned to them.
        /// </summary>
        protected override async void OnSessionRequested(bool showMsgs = true)
        {
            base.OnSessionRequested(showMsgs);

            // The toolbar is switched on the UI thread, since this callback can run off it;
            // isFirstTimeInitiated picks whether HideToolbar gets false or true.
            RunOnUiThread(() =>
            {
                if (isFirstTimeInitiated)
                    HideToolbar(false, 1000);
                else
                    HideToolbar(true, 1000);
            });

            if (showMsgs)
            {
                var customerInfoMsg = new List<string>();
                var infoPatientMsg = new List<string>();

                customerInfoMsg.Add($"{Globalization.LocalizedString("UserInformation")}");
                customerInfoMsg.Add($"{ViewModel.CustomerFirstName} | {(!Globalization.isArabic ? ViewModel.CountryName_en : ViewModel.CountryName_ar)}\n");

                customerInfoMsg.Add($"{Globalization.LocalizedString("ConsultationFrom")}");
                customerInfoMsg.Add($"{(ViewModel.ConsultForSameUser ? Globalization.LocalizedString("SameUser") : Globalization.LocalizedString("AnothorPerson"))}\n");

                customerInfoMsg.Add($"{Globalization.LocalizedString("PatientInfo")}");

                // The gender shown is the customer's own when the consultation is for the same
                // user and the patient's otherwise, and the entry is added only when that chosen
                // value is non-empty.
                if ((!ViewModel.ConsultForSameUser && !string.IsNullOrEmpty(ViewModel.PatientGender)) || (ViewModel.ConsultForSameUser && !string.IsNullOrEmpty(ViewModel.CustomerGender)))
                    infoPatientMsg.Add(Globalization.GetLocalizedGender(ViewModel.ConsultForSameUser ? ViewModel.CustomerGender : ViewModel.PatientGender));
                // The age entry is included only when CustomerBirthdate is set; it is computed
                // from that birthdate for the same user, while PatientAge is used for another
                // person.
                if (ViewModel.CustomerBirthdate != DateTime.MinValue)
                    infoPatientMsg.Add($"{(ViewModel.ConsultForSameUser ? DateTimeHelper.GetAge(ViewModel.CustomerBirthdate) : ViewModel.PatientAge)} {Globalization.LocalizedString("CliniYear")}");
                // Height and weight entries are skipped when empty or exactly "0", and an Arabic
                // or English unit suffix is picked from Globalization.isArabic.
                if (!string.IsNullOrEmpty(ViewModel.PatientHeight) && ViewModel.PatientHeight != "0")
                    infoPatientMsg.Add(ViewModel.PatientHeight + " " + (Globalization.isArabic == true ? "سم" : "cm"));
                if (!string.IsNullOrEmpty(ViewModel.PatientWeight) && ViewModel.PatientWeight != "0")
                    infoPatientMsg.Add(ViewModel.PatientWeight + " " + (Globalization.isArabic == true ? "كجم" : "KGs"));

                // The collected pieces become one line, e.g. gender, 34 and the year word, 170 cm
                // and 70 KGs joined as "<gender> | 34 <year> | 170 cm | 70 KGs"; an empty list
                // adds an empty line.
                customerInfoMsg.Add(infoPatientMsg.Join(" | "));

                var msg = customerInfoMsg.Join("\n");
                // Each optional section is appended after a blank line as a heading, a colon, a
                // newline and then the text, and only when its source is non-empty.
                if (!ViewModel.PatientChronicDiseases.IsNullOrEmpty())
                    msg += string.Format("\n\n{0}:\n{1}", Globalization.isArabic ? "أمراض مزمنة" : "Chronic Diseases", ViewModel.PatientChronicDiseases);
                if (!ViewModel.PatientAllergies.IsNullOrEmpty())
                    msg += string.Format("\n\n{0}:\n{1}", Globalization.isArabic ? "حساسيات" : "Allergies", ViewModel.PatientAllergies);
                if (!ViewModel.CaseBrief.IsNullOrEmpty())
                    msg += string.Format("\n\n{0}:\n{1}", Globalization.isArabic ? "ملخص الاستشارة" : "Case Brief", ViewModel.CaseBrief);
                await DisplayMessageWithDelay($"{Globalization.LocalizedString("CustomerInfo")} \n {msg}");
            }

            // Case actions follow the info message when it is shown, and run straight away when
            // showMsgs is false.
            await ShowConsultationCaseActions();
        }

        protected override async void OnSessionClosed(bool showMsgs = true)
        {
            base.OnSessionClosed(true);

            if (showMsgs)
            {
                await DisplayMessageWithDelay(Globalization.LocalizedString("ChatDoctorAppUserEndedSession1"));
                await DisplayMessageWithDelay(Globalization.LocalizedString("ChatDoctorAppUserEndedSession2"));
            }

            // Passing true lets the doctor dismiss the classification screen; it opens only if no
            // primary classification is recorded yet.
            await ShowClassificationModal(true);
        }

        protected override async void OnSessionDoctorEnded(bool showMsgs = true)
        {
            base.OnSessionDoctorEnded(showMsgs);

            await ShowClassificationModal(true);
        }

        protected override async void OnSessionTimerEnded(bool showMsgs = true)
        {
            base.OnSessionTimerEnded(showMsgs);

            if (showMsgs)
            {
                // The customer gets a fixed Arabic push text with {0} filled by the doctor's name.
                // The call is discarded rather than awaited, so its failure is only logged and
                // does not hold up the timer-ended options.
                _ = BLL.Notify(ReceiverId, "وقت استشارتك مع {0} قد انتهى. استجب الآن للتمديد أو الإنهاء".Fmt(SenderDisplayName), "Chat", ViewModel.ConsultationId.ToString()).Error(ex =>
                {
                    Logger.LogException(ex);
                });
            }

            await ShowDoctorTimerEndedOptions();
        }

        protected override async void OnSessionExtendedForTokenByUserRequest(bool showMsgs = true)
        {
            base.OnSessionExtendedForTokenByUserRequest(showMsgs);

            if (showMsgs)
            {
                await DisplayMessageWithDelay(Globalization.LocalizedString("ChatDoctorAppUserExtendedSessionForToken"));
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.ConsultationChatMenu, menu);
            // The first four menu items get the app font, so the menu resource must hold at least
            // four items.
            for (int i = 0; i < 4; i++)
                FontHelper.ApplyFontForMenuItemTitle(this, menu.GetItem(i));
            return true;
        }

        /// <summary>
        /// Home closes the chat. End session, complaint, abuse and survey map to options 1 to 4 of
        /// ContextMenuOptionClicked, the call items go to their handlers, and anything else returns
        /// false.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }

            if (item.ItemId == Resource.Id.action_end_session)
            {
                ContextMenuOptionClicked(1);
                return true;
            }

            if (item.ItemId == Resource.Id.action_complaint)
            {
                ContextMenuOptionClicked(2);
                return true;
            }

            if (item.ItemId == Resource.Id.action_abuse)
            {
                ContextMenuOptionClicked(3);
                return true;
            }

            if (item.ItemId == Resource.Id.action_satisfaction_survey)
            {
                ContextMenuOptionClicked(4);
                return true;
            }

            if (item.ItemId == Resource.Id.action_voip_call)
            {
                VoIPCallBarButtonTapped();
                return true;
            }

            if (item.ItemId == Resource.Id.action_video_call)
            {
                VideoCallBarButtonTapped();
                return true;
            }

            return false;
        }

        /// <summary>
        /// LastConsultationState must already be loaded; when it is null, or a primary
        /// classification id is present, nothing happens.
        /// </summary>
        public override async Task ShowClassificationModal(bool cancellable)
        {
            if (LastConsultationState != null)
            {
                if (!LastConsultationState.PrimaryMedicalClassificaitonId.HasValue && !classificationModalAppeared)
                {
                    // The flag is set before the delay, so a second call arriving during the
                    // half-second wait sees it and returns.
                    classificationModalAppeared = true;
                    Logger.Log("ShowClassificationModal for doctor is called");
                    await Task.Delay(TimeSpan.FromSeconds(0.5));
                    RunOnUiThread(() =>
                    {
                        Intent intent = new Intent(this, typeof(MedicalClassificationActivity));
                        intent.PutExtra("ConsultationId", ViewModel.ConsultationId);
                        intent.PutExtra("Cancellable", cancellable);
                        // The launch runs on the UI thread because the preceding await may resume
                        // elsewhere.
                        StartActivityForResult(intent, ConsulttionClassificationRequestCode);
                    });
                }
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Only an Ok result from the classification screen is handled, so a cancelled screen
            // adds no messages.
            if (requestCode == ConsulttionClassificationRequestCode && resultCode == Android.App.Result.Ok)
            {
                var primaryClassification = data.GetStringExtra("primaryClassification");
                var secondaryClassifications = data.GetStringExtra("secondaryClassifications");
                var otherClassification = data.GetStringExtra("otherClassification");
                // The messages are started without awaiting because this override is synchronous.
                // A heading plus its value is posted only for each classification string that is
                // non-empty.
                _ = DisplayMessageWithDelay(Globalization.LocalizedString("ClassificationSentMsg"));
                if (!string.IsNullOrEmpty(primaryClassification))
                {
                    _ = DisplayMessageWithDelay(Globalization.LocalizedString("PrimaryClassification"));
                    _ = DisplayMessageWithDelay(primaryClassification);
                }
                if (!string.IsNullOrEmpty(secondaryClassifications))
                {
                    _ = DisplayMessageWithDelay(Globalization.LocalizedString("SecondaryClassification"));
                    _ = DisplayMessageWithDelay(secondaryClassifications);
                }
                if (!string.IsNullOrEmpty(otherClassification))
                {
                    _ = DisplayMessageWithDelay(Globalization.LocalizedString("OtherClassification"));
                    _ = DisplayMessageWithDelay(otherClassification);
                }
            }
        }

        /// <summary>
        /// Option 1 ends the session after checking its state, 2 files a complaint, 3 reports abuse
        /// and 4 opens the satisfaction survey in an external viewer.
        /// </summary>
        public override async void ContextMenuOptionClicked(int optionIndex)
        {
            if (optionIndex == 1)
            {
                try
                {
                    ProgressHud.Show(this, null, Globalization.LocalizedString(Resource.String.InformationProgressHUDMsg));

                    // The state is fetched fresh so the decision below uses the server's current
                    // state rather than a cached one, and the result is kept in
                    // LastConsultationState for ShowClassificationModal.
                    LastConsultationState = (await BLL.GetConsultationLastState(ViewModel.ConsultationId)).Result;

                    ProgressHud.Dismiss();

                    // A session that is only created cannot be ended yet.
                    if (LastConsultationState != null && LastConsultationState.LastState == ConsultationState.SessionCreated.ToFriendlyString())
                    {
                        DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("ChatSessionCantBeEnded"));
                    }
                    else if (LastConsultationState != null && LastConsultationState.LastState != "SessionEndedByUser" && LastConsultationState.LastState != "SessionEndedByDoctor" && LastConsultationState.LastState != "SessionRejected" && LastConsultationState.LastState != "SessionEndedBySystem")
                    {
                        // Reached when the state is known and is none of the four ended or
                        // rejected states; a null state instead falls through to the already-ended
                        // alert.
                        EndSessionByDoctor(null, null);

                    }
                    else
                    {
                        DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("ChatSessionAlreadyEnded"));
                    }
                }
                catch (Exception ex)
                {
                    ProgressHud.Dismiss();
                    // Any failure while fetching or ending is shown to the doctor as an alert with
                    // the message that Logger derives from the exception.
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                }
                finally
                {
                    ProgressHud.Dismiss();
                }
            }

            if (optionIndex == 2)
                ComplaintConsultation();

            if (optionIndex == 3)
                ReportAbuse();

            if (optionIndex == 4)
            {
                try
                {
                    var SurveyURL = string.Format("https://survey.example/");

                    // An ActionView intent lets the system choose an app to show the page; if none
                    // can handle it, the exception is caught below and shown as an alert.
                    var UrlIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(SurveyURL));
                    StartActivity(UrlIntent);
                }
                catch (Exception ex)
                {
                    DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex));
                }
            }
        }

        /// <summary>
        /// From the doctor's side the sender is the doctor and the receiver is the customer, with
        /// ids taken from the subscriber ids in ViewModel.
        /// </summary>
        protected override void Setup()
        {
            Title = $"{Globalization.LocalizedString("ConsultationTitle")} {ViewModel.ConsultationId.ToString()}";
            FontHelper.ApplyFontForToolbarTitle(this);

            SenderId = ViewModel.SubscriberDocId.ToString();
            SenderDisplayName = ViewModel.DoctorFullName;
            SenderSNSEndPointArn = ViewModel.DoctorSNSEndPointArn;
            ReceiverId = ViewModel.SubscriberCustomerId.ToString();
            ReceiverDisplayName = $"{ViewModel.CustomerFirstName} {ViewModel.CustomerLastName}";
            ReceiverSNSEndPointArn = ViewModel.CustomerSNSEndPointArn;
            // The receiver line joins the Arabic country name, the gender and the age computed
            // from the birthdate, separated by " | ".
            ReceiverInfo = $"{ViewModel.CountryName_ar} | {ViewModel.CustomerGender} | {RalroLix.Mobile.Foundation.DateTimeHelper.GetAge(ViewModel.CustomerBirthdate)}";
            ReceiverUserName = ViewModel.CustomerUserName;
            SenderAvatarImage = ViewModel.DoctorProfilePic;
            ReceiverAvatarImage = ViewModel.CustomerProfilePic;

            // The base setup is called last, after every sender and receiver property above has
            // been assigned.
            base.Setup();
        }
    }
}
