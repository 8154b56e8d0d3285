/*
 * Runs the consultation chat's message flow: scripted demo exchanges, system messages shown on
 * this screen, and the end-of-timer actions for user and doctor. Text from either side goes
 * through SaveChatMessage and DisplayChatMessage, and user text is also sent with Publish. Action
 * bubbles go into the shared Messages list, and ShowMessage remembers their index so
 * DeleteLastSystemActionMsg can remove the bubble once someone acts on it. The timer-ended
 * handlers first check the server's last state for the consultation's own subscriber. On
 * confirmation they show system messages, update the backend state, notify the other party and
 * publish a system event. PubNub is created on first use on a background worker.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Views;
using Android.Widget;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using ZenvoRio;
using Newtonsoft.Json;
using PubNubMessaging.Core;
using ServiceStack;

namespace RalroLix.Droid.Core
{
    public partial class ConsultationChatActivityBase : ChatBaseActivity, AdapterView.IOnItemClickListener, View.IOnTouchListener, uk.co.deanwild.materialshowcaseview.MaterialShowcaseSequence.IOnSequenceItemShownListener, uk.co.deanwild.materialshowcaseview.MaterialShowcaseSequence.IOnSequenceItemDismissedListener
    {
        /// <summary>
        /// Plays a fixed scripted exchange that alternates user and doctor messages and includes
        /// one video attachment. Each step is awaited in turn, so the pauses add up in order.
        /// </summary>
        public async Task StartConversationEmulation()
        {
            // Passed to the media step below. With null text, DisplayMessageOnBehalfOfUser takes
            // its media branch, which always builds a photo-type bubble from this name.
            var filePath = "Video.mp4";

            // Stop the timer.
            HideTimer();
            var txt = "";

            txt = "  السلام عليكم دكتور .. أنا أم لثلاثة أطفال" +
                    " لدي طفل عمره ٨ سنوات مشاكس بشكل غير طبيعي وكثير الحركة والإزعاج";
            // The delay runs before each message is shown, so the first two user lines appear
            // about 3 s and 6 s after the script starts, plus the time each display takes.
            await DisplayMessageOnBehalfOfUser(txt, 3000);

            txt = "سجلت له فيديو وهو يلعب لتراه طبيعة حركته الكثيرة فهل هذا شئ طبيعي أم لا ؟";
            await DisplayMessageOnBehalfOfUser(txt, 3000);


            // Null text with a file name selects the media branch. That branch only displays the
            // bubble and does not save or publish it, unlike the text branch.
            await DisplayMessageOnBehalfOfUser(null, 5000, filePath);


            txt = "وعليكم السلام ورحمة الله وبركاته وأهلًا بك أختي" +
                  " .. هل هذا الإزعاج فقط في المنزل أم في أماكن أخرى ؟";
            // Doctor lines are saved as incoming messages from ReceiverId before they are
            // displayed, so they carry a stored id. User lines are shown with id 0 and published
            // instead.
            await DisplayMessageOnBehalfOfDoctor(txt, 6000);

            txt = "في كل مكان أخذه عليه حتى أن المدرسين اشتكوا منه في المدرسة";
            await DisplayMessageOnBehalfOfUser(txt, 3000);

            txt = " هل يجلس في المدرسة بالكرسي المخصص له في الصف أم أنه يتململ كثيرًا ؟";
            await DisplayMessageOnBehalfOfDoctor(txt, 3000);

            txt = "لا دكتور لا يستطيع الجلوس على أي مقعد بل يبدأ في التململ فورًا";
            await DisplayMessageOnBehalfOfUser(txt, 3000);

            txt = "هل ابنك عنيف في اللعب وفي معاملته للأطفال الآخرين ؟";
            await DisplayMessageOnBehalfOfDoctor(txt, 3000);

            txt = "نعم عنيف";
            await DisplayMessageOnBehalfOfUser(txt, 3000);

            txt = "عندما تحاولين مناداته هل يلتفت لك بسرعة ؟";
            await DisplayMessageOnBehalfOfDoctor(txt, 3000);

            txt = "لأ ، يجب أن نناديه أكثر من مرة حتى ينتبه الي حتى أن المعلمين اشتكوا من قلة انتباهه";
            await DisplayMessageOnBehalfOfUser(txt, 3000);

            txt = "كيف تحصيله الدراسي ؟";
            await DisplayMessageOnBehalfOfDoctor(txt, 3000);

            txt = "رغم أنه ذكي في الأمور العملية إلا أن مستواه التحصيلي منخفض";
            await DisplayMessageOnBehalfOfUser(txt, 3000);

            txt = "هل يستطيع إكمال المهام المطلوبة منه حتى النهاية ؟";
            await DisplayMessageOnBehalfOfDoctor(txt, 3000);

            txt = "لا يستطيع الصبر لإكمال أي مهمة.";
            await DisplayMessageOnBehalfOfUser(txt, 3000);

            txt = "هل هو كثير الشرود والنسيان ؟";
            await DisplayMessageOnBehalfOfDoctor(txt, 3000);

            txt = "نعم وهو كثيرا ما ينسى أن يأخذ افطاره المنزلي أو ينسى واجباته المدرسية";
            await DisplayMessageOnBehalfOfUser(txt, 3000);

            txt = "نعم أختي أعتقد أن لدي تشخيص مبدئي عن الحالة وهي أنه ابنك يعاني من اضطراب فرط الحركة ونقص الإنتباه أو ما يسمى باللغة الإنجليزية ADHD";
            await DisplayMessageOnBehalfOfDoctor(txt, 4000);

            txt = "وهذا الاضطراب نسبته انتشاره حوالي ٣-٤٪ وهو يكثر في عائلات دون الأخرى والطفل المصاب بهذا الاضطراب لا يستطيع السيطرة على الطاقة الزائدة لديه ولا أن يكبح غضبه وهو لا يستطيع أن ينتبه";
            await DisplayMessageOnBehalfOfDoctor(txt, 4000);

            txt = " والأعراض التي تظهر على طفلك كثير ما يخطئ البعض أنها ناجمة عن قلة تربية للطفل أو أنه غير مؤدب ولكن في الحقيقة فإن      طفلك لا يستطيع السيطرة على هذه الطاقة والحمد لله العلاجات متوفرة لهذا الاضطراب بحيث يمكن السيطرة على هذه الطاقة الزائدة وزيادة مستوى الانتباه لدما يؤدي إلى تحسن ملحوظ في سلوكه وعلاقاته مع الأطفال الآخرين بالاضافة إلى تحسن في انتباهه في الصف وتحسن في تحصيله الدراسي.";
            await DisplayMessageOnBehalfOfDoctor(txt, 4000);

            txt = "الله يطمنك دكتور لقد كنت أعاني من التعليقات السلبية كثيرًا فمنهم من يقول أن طفلي غير مؤدب أو انه طفل مشاكس وعنيف وسيصبح مجرمًا عندما يكبر ومنهم من يصفه بأنه غبي لانخفاض تحصيله الدراسي .. في الحقيقة كنت خائفة من أن يستطيع إنشاء علاقة صحية مع المجتمع رغم طبعه الشرس وكنت خائفة من أن يستطيع الاستمرار في المدرسة";
            await DisplayMessageOnBehalfOfUser(txt, 4000);

            txt = "لا تقلقي بإذن الله هذا الاضطراب بالإمكان السيطرة عليه" +
                  " بالعلاجات الحديثة بحيث يستطيع الطفل ممارسة حياة طبيعية";
            await DisplayMessageOnBehalfOfDoctor(txt, 3000);

            txt = "شكرًا جزيلاً دكتور";
            await DisplayMessageOnBehalfOfUser(txt, 2000);

            txt = "عفوًا";
            await DisplayMessageOnBehalfOfDoctor(txt, 2000);
        }

        /// <summary>
        /// A shorter scripted exchange: one user text, one picture, then one doctor reply. It hides
        /// the timer first, like StartConversationEmulation.
        /// </summary>
        public async Task StartConversationEmulation2()
        {
            var picturePath = "sick_baby.jpg";

            // Stop the timer.
            HideTimer();
            var txt = "";

            txt = "دكتور. إبني عمره سنتين مغطى باحمرار حاد وحبوب و" + 
                  "حرارته مرتفعة من أمس. خايفة 😓، أنصحني.";
            await DisplayMessageOnBehalfOfUser(txt, 1000);


            // Passes MessageType.Photo explicitly. The media branch builds a photo bubble from
            // picturePath either way.
            await DisplayMessageOnBehalfOfUser(null, 3000, picturePath, MessageType.Photo);


            txt = "أهلا ليلى. إهدأي ولا تخافي. إن شاء الله الأمور تنتهي بخير 😊. هل هذا أول طفل لكم؟" +
                  " وكم الحرارة؟ وهل ظهرت الأعراض سابقا؟ وهل حصلت لأي أحد في العائلة؟";
            await DisplayMessageOnBehalfOfDoctor(txt, 5000);
        }

        /// <summary>
        /// Waits, then stores the text as an incoming text message from ReceiverId and displays it
        /// under the id that SaveChatMessage returns, so the stored message and the bubble share
        /// that id. Nothing is published here.
        /// </summary>
        public async Task DisplayMessageOnBehalfOfDoctor(string msg, int delay = 500)
        {
            // Demo purpose only.
            await Task.Delay(delay);

            // Set after the await, so the English locale applies to whichever thread runs the save
            // and display calls that follow.
            ThreadingHelper.ForceEnLocaleOnRunningThread();

            var messageId = SaveChatMessage(0, MessageType.Text, DestinationType.Incoming, ReceiverId, ReceiverDisplayName, msg, DateTime.UtcNow, null, null);
            await DisplayChatMessage(messageId, MessageType.Text, msg, ReceiverId, ReceiverDisplayName, DateTime.UtcNow, null, false, true, false, DeliveryStatusType.Pending);
        }

        /// <summary>
        /// Text is displayed as the sender's own bubble and then published together with that
        /// bubble. Media is only displayed. The delay applies in both cases.
        /// </summary>
        public async Task DisplayMessageOnBehalfOfUser(string msg, int delay = 500, string mediaFileName = null, MessageType type = MessageType.Text)
        {
            // Demo purpose only.
            await Task.Delay(delay);
            
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            // Stays null in the media branch. Only the text branch needs it, to hand the displayed
            // bubble to Publish.
            ChatMessageBubbleBase messagebubble = null;

            if (msg != null)
            {
                messagebubble = await DisplayChatMessage(0, MessageType.Text, msg, SenderId, SenderDisplayName, DateTime.UtcNow, null, false, true, false, DeliveryStatusType.Pending);
                Publish(MessageType.Text, msg, DateTime.UtcNow, null, true, messagebubble, false);
            }
            else
            {
                // Builds a photo bubble from mediaFileName with no text. Nothing is saved or
                // published for it here.
                DisplayChatMessage(0, MessageType.Photo, null, SenderId, SenderDisplayName, DateTime.UtcNow,
                      mediaFileName, true, true, false, DeliveryStatusType.Pending, 4d);
            }
        }

        // Display and save a system message.
        public async Task DisplayMessageWithDelay(string msg, int delay = 500)
        {
            var message = new ChatSystemMessageBubble(msg);
            // Stored as a system-destination message with the literal id and name "System". The
            // returned id is then used for the display, so both refer to the same stored message.
            var messageId = SaveChatMessage(0, MessageType.SystemText, DestinationType.System, "System", "System", msg, DateTime.UtcNow, null, null);
            await DisplayChatMessage(messageId, MessageType.SystemText, msg, "System", "System", DateTime.UtcNow, null, false, true, false, DeliveryStatusType.Pending);
        }

        /// <summary>
        /// Adds the bubble directly through ShowMessage without saving it, then pauses afterwards.
        /// A message shown next therefore appears 2500 ms later by default. This differs from the
        /// doctor and user helpers, which pause first.
        /// </summary>
        public async Task DisplayMessageWithDelay(ChatMessageBubbleBase msg, int delay = 2500)
        {
            ShowMessage(msg);
            await Task.Delay(delay);
        }

        /// <summary>
        /// Behaves like the bubble overload of DisplayMessageWithDelay but without the pause.
        /// </summary>
        public void DisplayMessage(ChatMessageBubbleBase msg)
        {
            ShowMessage(msg);
        }

        /// <summary>
        /// Wraps plain text in a system bubble and shows it through ShowMessage, without saving it.
        /// </summary>
        public void DisplayMessage(string msg)
        {
            var message = new ChatSystemMessageBubble(msg);
            ShowMessage(message);
        }

        /// <summary>
        /// Removes the bubble that ShowMessage added last, which is where the timer-ended action
        /// views are placed. It does nothing when the recorded index is -1, when the list has
        /// shrunk so the index is out of range, or when the item at that index is not a system
        /// bubble.
        /// </summary>
        public void DeleteLastSystemActionMsg()
        {
            if (indexOfLastSystemActionsMsg != -1)
            {
                if (indexOfLastSystemActionsMsg < Messages.Count)
                {
                    var msg = Messages[indexOfLastSystemActionsMsg];
                    // The type check prevents a non-system bubble that now sits at that position
                    // from being removed.
                    if (msg is ChatSystemMessageBubble)
                    {
                        Messages.Remove(msg);
                        // The data source is reloaded so the list view drops the removed bubble.
                        ReloadDataSource(true);
                    }
                }
            }
        }

        /// <summary>
        /// The add and the index update happen under one lock on the list so they agree. For
        /// example, with 7 bubbles the new one lands at position 7 and indexOfLastSystemActionsMsg
        /// becomes 7. The adapter refresh is posted to the UI thread because Android list views are
        /// updated there.
        /// </summary>
        private void ShowMessage(ChatMessageBubbleBase msg)
        {
            lock (Messages)
            {
                Messages.Add(msg);
                indexOfLastSystemActionsMsg = Messages.Count - 1;
            }

            RunOnUiThread(()=> { listAdapter.NotifyDataSetChanged();});
        }

        /// <summary>
        /// Fills the localized welcome template with the customer's first name and shows it as a
        /// saved doctor message after the default 500 ms pause.
        /// </summary>
        public async Task ShowUserWelcome()
        {
            var welcomeMsg = string.Format(Globalization.LocalizedString("ChatUserAppDoctorWelcomeMsg"), ViewModel.CustomerFirstName);
            await DisplayMessageOnBehalfOfDoctor(welcomeMsg);
        }

        /// <summary>
        /// The consultation's last state on the server, once the progress overlay is dismissed;
        /// null when the request fails, which is only logged.
        /// </summary>
        async Task<ConsultationState?> GetLastStateAndDismissProgress()
        {
            try
            {
                // Maps the server's LastState string onto ConsultationState with ToEnum. Any
                // exception along the way, from the request or from the conversion, lands in the
                // catch block.
                return (await BLL.GetConsultationLastState(ViewModel.ConsultationId)).Result.LastState.ToEnum<ConsultationState>();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return null;
            }
            finally
            {
                // Runs on success and on failure alike, so callers that showed the overlay need no
                // cleanup on either path.
                ProgressHud.Dismiss();
            }
        }

        /// <summary>
        /// Builds the user's timer-ended action bubble. msg becomes the view's text, the extend
        /// button gets the check-then-confirm handler below, and the close button gets
        /// CloseAndRate. The bubble is shown through ShowMessage so DeleteLastSystemActionMsg can
        /// remove it later.
        /// </summary>
        public async Task ShowUserTimerEndedOptions(string msg)
        {
            var view = new SystemActionUserTimerEndedView(this);
            var message = new ChatSystemMessageBubble(new JSQSystemMediaItem(view));
            view.Msg = msg;

            EventHandler extendHandler = async (sender, e) =>
            {
                // The server checks run only when the signed-in user is this consultation's
                // subscriber customer. Any other user goes straight to the confirm dialog.
                if (CurrentUser.UserId == ViewModel.SubscriberCustomerId)
                {
                    ProgressHud.Show(this, null, null, true);
                    var lastState = await GetLastStateAndDismissProgress();
                    // A failed lookup stops here without the confirm dialog; the only trace is the
                    // logged exception.
                    if (lastState == null)
                        return;

                    // The ended states are checked one by one, each with its own localized denial.
                    // Each returns before the confirm dialog appears.
                    if (lastState == ConsultationState.EndedByDoctor)
                    {
                        RunOnUiThread(() => DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("DeniedUserExtendConsultationDrEnededSessionError"), null, true));
                        return;
                    }

                    if (lastState == ConsultationState.EndedByUser || lastState == ConsultationState.ClosedByUser)
                    {
                        RunOnUiThread(() => DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("DeniedUserExtendConsultationUserEndedSessionError"), null, true));
                        return;
                    }

                    if (lastState == ConsultationState.Ended)
                    {
                        RunOnUiThread(() => DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("DeniedUserExtendConsultationEndedSessionError"), null, true));
                        return;
                    }

                    // Timer progress below 1000 is treated as a still-active session and denied.
                    // Values of 1000 and above move on to the previous-extension check.
                    if (sessionTimer.Progress < 1000)
                    {
                        RunOnUiThread(() => DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("DeniedUserExtendConsultationActiveSessionError"), null, true));
                        return;
                    }

                    // A second overlay covers the extension-history request. It is dismissed
                    // explicitly here because this call does not go through
                    // GetLastStateAndDismissProgress.
                    ProgressHud.Show(this, null, null, true);
                    var extendedBefore = await SessionWasExtendedBeforeByUserRequest();
                    ProgressHud.Dismiss();

                    // Any earlier user-requested extension causes this one to be denied.
                    if (extendedBefore)
                    {
                        RunOnUiThread(() => DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("DeniedUserExtendConsultationSessionError"), null, true));
                        return;
                    }
                }

                // Reached after all checks pass, or directly for other users. The confirm action
                // shows two localized system messages, then records the new state, notifies the
                // other party and publishes the event.
                DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("Confirm"), Globalization.LocalizedString("ChatSystemMsgExtendSessionConfirm"), async () =>
                {
                    await DisplayMessageWithDelay(Globalization.LocalizedString("ChatSystemMsgSessionExtended1"));
                    await DisplayMessageWithDelay(Globalization.LocalizedString("ChatSystemMsgSessionExtended2"));

                    ThreadingHelper.ForceEnLocaleOnRunningThread();

                    // Both backend calls start without being awaited, and their failures only
                    // reach the log through Error. Progress is sent divided by 10 using integer
                    // division, so 1257 becomes 125.
                    BLL.UpdateConsultationState(ViewModel.ConsultationId, ConsultationState.ExtendedByUser.ToFriendlyString(), sessionTimer.Progress / 10, null, "", "", null)
                        .Error(ex => Logger.LogException(ex));
                    // The notification to ReceiverId inserts the sender's display name into the
                    // template with Fmt.
                    BLL.Notify(ReceiverId, "قام {0} بتمديد استشارته الطبية معك.".Fmt(SenderDisplayName), "Chat", ViewModel.ConsultationId.ToString())
                        .Error(ex => Logger.LogException(ex));

                    // Publishes the state name as a system event, then removes the action bubble
                    // whose index ShowMessage last recorded.
                    Publish(MessageType.SystemEvent, ConsultationState.ExtendedByUser.ToFriendlyString(), DateTime.UtcNow, null, false, null, false);
                    DeleteLastSystemActionMsg();
                }, null, null, true, null, null);
            };

            // Removing the handler before adding it leaves it attached only once to this view's
            // button.
            view.ExtendForTockenButton.Click -= extendHandler;
            view.ExtendForTockenButton.Click += extendHandler;
            view.CloseAndRate.Click -= CloseAndRate;
            view.CloseAndRate.Click += CloseAndRate;

            // Shown through ShowMessage, which records the bubble's index for
            // DeleteLastSystemActionMsg. The default 2500 ms pause follows.
            await DisplayMessageWithDelay(message);
        }

        /// <summary>
        /// Declared async void because it is attached directly to a Click event. The actual work
        /// waits inside the confirm dialog's callback.
        /// </summary>
        public async void CloseAndRate(object sender, EventArgs args)
        {
            DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("Confirm"), Globalization.LocalizedString("ChatSystemMsgEndSessionConfirm"), async () =>
            {
                // The action bubble is removed only after the whole end sequence has finished.
                await EndSessionByUser();
                DeleteLastSystemActionMsg();
            }, null, null, true, null, null);
        }

        /// <summary>
        /// Shows three localized end messages. Then, like the extend path, it records EndedByUser
        /// with Progress / 10, notifies the receiver and publishes the event. Neither backend call
        /// is awaited.
        /// </summary>
        public async Task EndSessionByUser()
        {
            await DisplayMessageWithDelay(Globalization.LocalizedString("ChatSystemMsgSessionEnded1"));
            await DisplayMessageWithDelay(Globalization.LocalizedString("ChatSystemMsgSessionEnded2"));
            await DisplayMessageWithDelay(Globalization.LocalizedString("ChatSystemMsgSessionEnded3"), 1000);

            ThreadingHelper.ForceEnLocaleOnRunningThread();

            BLL.UpdateConsultationState(ViewModel.ConsultationId, ConsultationState.EndedByUser.ToFriendlyString(), sessionTimer.Progress / 10, null, "", "", null)
                .Error(ex => Logger.LogException(ex));
            BLL.Notify(ReceiverId, "قام {0} بإنهاء الاستشارة الطبية.".Fmt(SenderDisplayName), "Chat", ViewModel.ConsultationId.ToString())
                .Error(ex => Logger.LogException(ex));

            Publish(MessageType.SystemEvent, ConsultationState.EndedByUser.ToFriendlyString(), DateTime.UtcNow, null, false, null, false);
        }

        /// <summary>
        /// Shows the message and notifies the receiver only when showMsg is true. It never changes
        /// the stored consultation state or publishes an event.
        /// </summary>
        public async Task EndSessionBySystem(bool showMsg)
        {
            if (showMsg)
            {
                await DisplayMessageWithDelay(Globalization.LocalizedString("ChatSystemMsgSessionEnded3"), 1000);

                BLL.Notify(ReceiverId, "وقت الاستشارة رقم {0} قد انتهى. استجب الآن للتمديد أو الإنهاء".Fmt(ViewModel.ConsultationId), "Chat", ViewModel.ConsultationId.ToString())
                    .Error(ex => Logger.LogException(ex));
            }
        }

        /// <summary>
        /// Doctor counterpart of ShowUserTimerEndedOptions. The extend-for-free button gets the
        /// handler below, and the done button gets EndSessionByDoctor.
        /// </summary>
        public async Task ShowDoctorTimerEndedOptions()
        {
            var view = new SystemActionDoctorTimerEndedView(this);
            var message = new ChatSystemMessageBubble(new JSQSystemMediaItem(view));

            EventHandler extendHandler = async (sender, e) =>
            {
                // Only the consultation's subscriber doctor gets the state checks, and only the
                // two ended-by states deny. Unlike the user path, there is no timer check and no
                // previous-extension check.
                if (CurrentUser.UserId == ViewModel.SubscriberDocId)
                {
                    ProgressHud.Show(this, null, null, true);
                    var lastState = await GetLastStateAndDismissProgress();
                    if (lastState == null)
                        return;

                    if (lastState == ConsultationState.EndedByDoctor)
                    {
                        RunOnUiThread(() => DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("DeniedDoctorExtendConsultationDoctorEndedSessionError"), null, true));
                        return;
                    }

                    if (lastState == ConsultationState.EndedByUser || lastState == ConsultationState.ClosedByUser)
                    {
                        RunOnUiThread(() => DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("DeniedDoctorExtendConsultationUserEnededSessionError"), null, true));
                        return;
                    }
                }

                DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("Confirm"), Globalization.LocalizedString("ChatSystemMsgExtendSessionForFreeConfirm"), async () =>
                {
                    await DisplayMessageWithDelay(Globalization.LocalizedString("ChatSystemMsgSessionExtendedForFree1"));
                    await DisplayMessageWithDelay(Globalization.LocalizedString("ChatSystemMsgSessionExtendedForFree2"));

                    ThreadingHelper.ForceEnLocaleOnRunningThread();

                    // A free extension sends 0 instead of a value derived from the timer.
                    BLL.UpdateConsultationState(ViewModel.ConsultationId, ConsultationState.ExtendedForFree.ToFriendlyString(), 0, null, "", "", null)
                        .Error(ex => Logger.LogException(ex));
                    BLL.Notify(ReceiverId, "قام {0} بتمديد الاستشارة الطبية. بإمكانك الاستمرار في التحدث الآن.".Fmt(SenderDisplayName), "Chat", ViewModel.ConsultationId.ToString())
                        .Error(ex => Logger.LogException(ex));

                    Publish(MessageType.SystemEvent, ConsultationState.ExtendedForFree.ToFriendlyString(), DateTime.UtcNow, null, true, null, false);
                    DeleteLastSystemActionMsg();
                }, null, null, true, null, null);
            };

            view.ExtendForFree.Click -= extendHandler;
            view.ExtendForFree.Click += extendHandler;
            view.ImDoneButton.Click -= EndSessionByDoctor;
            view.ImDoneButton.Click += EndSessionByDoctor;

            await DisplayMessageWithDelay(message);
        }

        /// <summary>
        /// The confirm action shows two end messages, updates the backend, notifies the receiver,
        /// publishes the event and removes the action bubble. Then it awaits the classification
        /// modal with cancellable set to false.
        /// </summary>
        public async void EndSessionByDoctor(object sender, EventArgs args)
        {
            DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("Confirm"), Globalization.LocalizedString("ChatSystemMsgEndSessionByDoctorConfirm"), async () =>
            {
                await DisplayMessageWithDelay(Globalization.LocalizedString("ChatSystemMsgSessionEndedByDoctor1"));
                await DisplayMessageWithDelay(Globalization.LocalizedString("ChatSystemMsgSessionEndedByDoctor2"));

                ThreadingHelper.ForceEnLocaleOnRunningThread();

                BLL.UpdateConsultationState(ViewModel.ConsultationId, ConsultationState.EndedByDoctor.ToFriendlyString(), sessionTimer.Progress / 10, null, "", "", null)
                    .Error(ex => Logger.LogException(ex));
                BLL.Notify(ReceiverId, "{0} انتهى من الاستشارة الطبية وقام بإنهائها.".Fmt(SenderDisplayName), "Chat", ViewModel.ConsultationId.ToString())
                    .Error(ex => Logger.LogException(ex));

                Publish(MessageType.SystemEvent, ConsultationState.EndedByDoctor.ToFriendlyString(), DateTime.UtcNow, null, false, null, false);
                DeleteLastSystemActionMsg();

                await ShowClassificationModal(false);
            }, null, null, true, null, null);
        }

        /// <summary>
        /// The base version only writes a log line from a thread-pool task. It is virtual so a
        /// derived activity can supply the real modal.
        /// </summary>
        public virtual async Task ShowClassificationModal(bool cancellable)
        {
            await Task.Run(() => Logger.Log("ShowClassificationModal base is called"));
        }

        public async Task ShowDoctorEndedSessionOptions()
        {
            // Reuses the user's timer-ended bubble, with its extend and close buttons, under the
            // doctor-ended message.
            await ShowUserTimerEndedOptions(Globalization.LocalizedString("ChatSystemMsgSessionEndedByDoctorUserMsg"));
        }

        public async Task ShowNewCaseNoResponseOptions()
        {
        }

        public async Task ShowCaseIdleOptions()
        {
        }

        private static void CreatePubNubInstance()
        {
        }

        /// <summary>
        /// Registration runs on a background worker. The shared PubNub instance is created there on
        /// first use and reused afterwards. Results go to PushNotificationCallBack and errors go to
        /// HandlePubNubError.
        /// </summary>
        protected void RegisterDevicePushNotification(string channelName, string deviceToken)
        {
            BackgroundWorker.InvokeInBackground(() =>
            {
                PubNub = PubNub ?? PubNubFactory.CreatePubNubInstance();
                PubNub.RegisterDeviceForPush(channelName, PushTypeService.APNS, deviceToken, PushNotificationCallBack, HandlePubNubError);
            });
        }

        protected void PushNotificationCallBack(object result)
        {
            // The result is serialized to JSON only so it can be written to the log.
            var serializedResult = JsonConvert.SerializeObject(result);
            Logger.Log($"Push Notification CallBack - {serializedResult}");
        }

        /// <summary>
        /// Uses the same on-demand PubNub creation as RegisterDevicePushNotification, with the
        /// English locale forced on the worker thread first. Incoming messages go to
        /// ReceivedMessagesCallback and connection status goes to DisplayConnectStatusMessage.
        /// </summary>
        protected void Subscribe(string channelName)
        {
            BackgroundWorker.InvokeInBackground(() =>
            {
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                PubNub = PubNub ?? PubNubFactory.CreatePubNubInstance();
                PubNub.Subscribe(channelName, ReceivedMessagesCallback, DisplayConnectStatusMessage, HandlePubNubError);
            });
        }
    }
}
