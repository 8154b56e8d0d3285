using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Util.Concurrent;
using PubNubMessaging.Core;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using RalroLix.Mobile.Foundation;
using ServiceStack;
using uk.co.deanwild.materialshowcaseview;
using ZenvoRio;

namespace RalroLix.Droid.Core
{
    public delegate void GalleryFileSelected(object sender, string path);

    /// <summary>
    /// What a message adds to the session timer: text by its words, a photo a fixed step, video and
    /// audio by their length.
    /// </summary>
    public enum TimerProgressWeights
    {
        TextMessage,
        PhotoMessage,
        VideoMessge,
        AudioMessage
    }

    /// <summary>
    /// The chat's state and lifecycle: the session (ViewModel) comes as JSON in the intent's
    /// "ViewModel" extra, the subclass's Setup names the sender and the receiver, and the base Setup
    /// opens the local chat room, shows the stored messages, fetches the channel's history, listens to
    /// the channel and shows the session's last state through the OnSession* hooks.
    /// </summary>
    public partial class ConsultationChatActivityBase
    {
        /// <summary>
        /// Minutes of a session, and of a follow-up session.
        /// </summary>
        public const int CONSULT_TIME = 15;
        public const int FOLLOWUP_CONSULT_TIME = 5;

        public ConsultationSessionDto ViewModel { get; set; }
        public ConsultationSessionStateDto LastConsultationState { get; set; }

        public string SenderId { get; set; }
        public string SenderDisplayName { get; set; }
        public string SenderAvatarImage { get; set; }
        public string SenderSNSEndPointArn { get; set; }
        public string ReceiverId { get; set; }
        public string ReceiverDisplayName { get; set; }
        public string ReceiverAvatarImage { get; set; }
        public string ReceiverSNSEndPointArn { get; set; }
        public string ReceiverInfo { get; set; }
        public string ReceiverUserName { get; set; }

        protected Pubnub PubNub;
        protected ChatRoom chatRoom;
        protected string bucketName;
        /// <summary>
        /// True when this device opens the session's chat for the first time (its room was just made).
        /// </summary>
        protected bool isFirstTimeInitiated;
        protected int consult_time = CONSULT_TIME;

        protected bool isTimerHidden;
        protected string oldTitle;
        protected ViewStates timerInitialViewState;
        protected ViewStates toolbarInitialViewState;
        protected bool connectionFailedForFirstTime = true;
        /// <summary>
        /// -1 while no system action bubble is shown.
        /// </summary>
        protected int indexOfLastSystemActionsMsg = -1;

        protected bool UserTyping;
        protected Java.Lang.Runnable runnable;
        protected Handler mLeakyHandler;
        protected bool shouldStopped;
        protected int TypingSignalsCount;

        protected bool onTutorial;
        protected IScheduledFuture timerProgressForTutorial;
        protected MaterialShowcaseSequence sequence;
        protected int ToolBarTutorialStepIndex;
        protected int TimerTutorialStepIndex;
        protected int LastTutorialStepIndex;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            ViewModel = Intent.GetStringExtra("ViewModel").FromJson<ConsultationSessionDto>();
            chatListView.OnItemClickListener = this;
            chatListView.SetOnTouchListener(this);
        }

        /// <summary>
        /// Called by the subclass once it has set the sender and receiver fields.
        /// </summary>
        protected virtual async void Setup()
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            bucketName = AmazonS3Helper.BucketName;
            consult_time = ViewModel.LastFollowupId > 0 ? FOLLOWUP_CONSULT_TIME : CONSULT_TIME;

            chatRoom = ChatRoomRepository.GetChatRoom(ViewModel.ChannelName);
            if (chatRoom == null)
            {
                CreateNewChatRoom();
                chatRoom = ChatRoomRepository.GetChatRoom(ViewModel.ChannelName);
                isFirstTimeInitiated = true;
            }

            OnGalleryImageSelected += (sender, path) => SendMediaMessage(MessageType.Photo, path, 0);
            OnGalleryVideoSelected += (sender, path) => SendMediaMessage(MessageType.Video, path, MediaHelpers.GetVideoDurationInSeconds(path, this));

            LoadStoredMessages();
            ResetTimer(chatRoom.CompletionPercentage);

            var deviceToken = AppPreferencesHelper.Get("DeviceToken");
            if (!string.IsNullOrEmpty(deviceToken))
                RegisterDevicePushNotification(ViewModel.ChannelName, deviceToken);
            FetchHistory();
            Subscribe(ViewModel.ChannelName);

            try
            {
                LastConsultationState = (await BLL.GetConsultationLastState(ViewModel.ConsultationId)).Result;
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                return;
            }
            // Stored system messages already tell what happened, so they are shown again only the
            // first time, or when the state changed since the room last kept one.
            ProcessSystemEvent(LastConsultationState?.LastState, isFirstTimeInitiated || LastConsultationState?.LastState != chatRoom.LastState);
        }

        /// <summary>
        /// The channel's messages since the last one this device received (all of them the first
        /// time), oldest first; they arrive in ReceivedMessagesCallback as a history batch.
        /// </summary>
        protected void FetchHistory()
        {
            long.TryParse(chatRoom.LastUnsubscribtionTimeToken, out var start);
            BackgroundWorker.InvokeInBackground(() =>
            {
                PubNub = PubNub ?? PubNubFactory.CreatePubNubInstance();
                PubNub.DetailedHistory(ViewModel.ChannelName, start, PubnubUtilities.GetPubNubTimeToken(DateTime.UtcNow), 100, true, ReceivedMessagesCallback, HandlePubNubError);
            });
        }

        protected void DisplayConnectStatusMessage(object result)
        {
            Display("Connected to " + ViewModel.ChannelName);
        }

        protected override void OnDestroy()
        {
            PubNub?.Unsubscribe(ViewModel.ChannelName, null, null, null, HandlePubNubError);
            base.OnDestroy();
        }

        /// <summary>
        /// Saves and shows a photo or video picked from the gallery; the bubble uploads it and then
        /// publishes it.
        /// </summary>
        private async void SendMediaMessage(MessageType type, string path, double durationInSeconds)
        {
            if (string.IsNullOrEmpty(path))
                return;
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            var creationDate = DateTime.UtcNow;
            var msgId = SaveChatMessage(0, type, DestinationType.Outgoing, SenderId, SenderDisplayName, string.Empty, creationDate, path, null, DeliveryStatusType.Pending, durationInSeconds);
            await DisplayChatMessage(msgId, type, null, SenderId, SenderDisplayName, creationDate, path, true, true, true, DeliveryStatusType.Pending, durationInSeconds);
        }

        /// <summary>
        /// Sends a message to the session's channel as the sender. A bubble passed in follows the
        /// send: Sent when the channel took it, Failed (with its resend button) when not.
        /// storeInHistory keeps it for the channel's history; sendPush adds the push the receiver's
        /// device shows.
        /// </summary>
        public void Publish(MessageType type, string text, DateTime date = default(DateTime), string mediaUrl = null, bool storeInHistory = true, ChatMessageBubbleBase bubble = null, bool sendPush = true)
        {
            var stored = bubble == null ? null : ChatMessageRepository.GetChatMessage(bubble.Id);
            var msg = new ChatMessageDto
            {
                SenderId = SenderId,
                SenderDisplayName = SenderDisplayName,
                CreationDate = date == default(DateTime) ? DateTime.UtcNow : date,
                ChatMessageType = type,
                MessageText = text,
                RemoteMediaItemS3Url = mediaUrl,
                ChatMessageId = bubble?.Id ?? 0,
                MediaDurationInSeconds = stored?.MediaDurationInSeconds ?? 0
            };
            if (sendPush)
                msg.PushNotification = new pn_apns { APNSMessag = new aps { alert = "{0}: {1}".Fmt(SenderDisplayName, text ?? Globalization.LocalizedString(type.ToString())), badge = 1, sound = "default" } };

            BackgroundWorker.InvokeInBackground(() =>
            {
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                PubNub = PubNub ?? PubNubFactory.CreatePubNubInstance();
                PubNub.Publish(ViewModel.ChannelName, msg, storeInHistory,
                    result => UpdateDeliveryStatus(bubble, DeliveryStatusType.Sent),
                    error =>
                    {
                        UpdateDeliveryStatus(bubble, DeliveryStatusType.Failed);
                        HandlePubNubError(error);
                    });
            });
        }

        private void UpdateDeliveryStatus(ChatMessageBubbleBase bubble, DeliveryStatusType status)
        {
            if (bubble == null)
                return;
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            bubble.Status = (ZenvoRio.DeliveryStatusType)Enum.Parse(typeof(ZenvoRio.DeliveryStatusType), status.ToString());
            var stored = ChatMessageRepository.GetChatMessage(bubble.Id);
            if (stored != null)
            {
                stored.Status = status;
                UpdateChatMessage(stored);
            }
            ReloadDataSource(true);
        }

        /// <summary>
        /// Reacts to a consultation state, by its server name (e.g. "SessionAccepted"), through the
        /// OnSession* hook of that state; the state is kept on the chat room.
        /// </summary>
        public void ProcessSystemEvent(string eventText, bool showMsgs)
        {
            if (string.IsNullOrEmpty(eventText) || !Enum.TryParse<ConsultationState>(eventText, out var state))
                return;
            RunOnUiThread(() =>
            {
                ChatRoomRepository.UpdateLastState(chatRoom.Id, eventText);
                switch (state)
                {
                    case ConsultationState.SessionRequested:
                        OnSessionRequested(showMsgs);
                        break;
                    case ConsultationState.SessionAccepted:
                        OnSessionAccepted(showMsgs);
                        break;
                    case ConsultationState.SessionRejected:
                        OnSessionRejected(showMsgs);
                        break;
                    case ConsultationState.SessionTimerEnded:
                        OnSessionTimerEnded(showMsgs);
                        break;
                    case ConsultationState.SessionExtendedForFreeByDoctorRequest:
                        OnSessionExtendedForFree(showMsgs);
                        break;
                    case ConsultationState.SessionExtendedForTokenByUserRequest:
                        OnSessionExtendedForTokenByUserRequest(showMsgs);
                        break;
                    case ConsultationState.SessionEndedByDoctor:
                        OnSessionDoctorEnded(showMsgs);
                        break;
                    case ConsultationState.SessionEndedByUser:
                        OnSessionClosed(showMsgs);
                        break;
                    case ConsultationState.SessionEndedBySystem:
                        OnSessionEndedBySystem(showMsgs);
                        break;
                }
            });
        }

        /// <summary>
        /// A new request: the timer waits for the answer.
        /// </summary>
        protected virtual void OnSessionRequested(bool showMsgs = true)
        {
            HideTimer();
        }

        protected virtual void OnSessionAccepted(bool showMsgs = true)
        {
            ShowToolbar();
            ShowTimer(null);
        }

        protected virtual void OnSessionRejected(bool showMsgs = true)
        {
            CloseChatInput();
        }

        /// <summary>
        /// Time is up: nothing more can be sent until the session is extended.
        /// </summary>
        protected virtual void OnSessionTimerEnded(bool showMsgs = true)
        {
            HideToolbar();
        }

        /// <summary>
        /// An extension starts the timer again.
        /// </summary>
        protected virtual void OnSessionExtendedForFree(bool showMsgs = true)
        {
            ResetTimer();
            ShowToolbar();
        }

        protected virtual void OnSessionExtendedForTokenByUserRequest(bool showMsgs = true)
        {
            ResetTimer();
            ShowToolbar();
        }

        protected virtual void OnSessionDoctorEnded(bool showMsgs = true)
        {
            CloseChatInput();
        }

        protected virtual void OnSessionClosed(bool showMsgs = true)
        {
            CloseChatInput();
        }

        protected virtual async void OnSessionEndedBySystem(bool showMsgs = true)
        {
            CloseChatInput();
            await EndSessionBySystem(showMsgs);
        }

        private void CloseChatInput()
        {
            HideToolbar();
            if (!isTimerHidden)
                HideTimer();
        }

        /// <summary>
        /// Offers the doctor to accept or reject a new request.
        /// </summary>
        public async Task ShowConsultationCaseActions()
        {
            var view = LayoutInflater.Inflate(Resource.Layout.system_action_case_options, null);
            view.FindViewById<Button>(Resource.Id.btnAcceptCase).Click += ShowAcceptConoslutationConfirmDialog;
            view.FindViewById<Button>(Resource.Id.btnRejectCase).Click += ShowRejectConoslutationConfirmDialog;
            await DisplayMessageWithDelay(new ChatSystemMessageBubble(new JSQSystemMediaItem(view)));
        }

        /// <summary>
        /// Leaves the chat two seconds later, so the last messages can be read; resultOk tells the
        /// screen below that the session changed.
        /// </summary>
        public void FinishWithDelay(bool resultOk)
        {
            SetResult(resultOk ? Result.Ok : Result.Canceled);
            new Handler().PostDelayed(Finish, 2000);
        }

        /// <summary>
        /// Touching the messages puts the keyboard away.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            var inputManager = (InputMethodManager)GetSystemService(InputMethodService);
            inputManager.HideSoftInputFromWindow(chatEditText1.WindowToken, HideSoftInputFlags.None);
            return false;
        }
    }
}
