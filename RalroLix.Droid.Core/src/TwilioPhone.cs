/*
 * Wraps the Twilio voice SDK for one device and at most one active plus one pending incoming call,
 * and adds a small launcher for video calls. Initialize starts the SDK and returns. The SDK later
 * calls OnInitialized or OnError. OnInitialized fetches a capability token from the backend,
 * creates the device, attaches the incoming-call pending intent and reports the result through the
 * stored callback. Outgoing calls go through MakeOutgoingVoIPCall, which reinitializes the SDK
 * through VoIPManager when the device is not Ready, and then through HandleOutgoingCall. Incoming
 * calls go through ReceivedIncomingConnection, InformOfPendingCall and RespondToIncomingCall. The
 * connection-listener callbacks drive the duration timer and the speaker route, and
 * ConnectionDisconnected clears the shared connection state. VideoCallManager hands out one lazily
 * created OpenTokManager, which starts VideoCallActivity with the session details.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using RalroLix.Backend.Service.ServiceModel;
using TwilioClient.Android;
using Android.App;
using System.Threading.Tasks;
using ServiceStack;
using RalroLix.Backend.Service.ServiceModel.Types;
using System.ComponentModel;
using RalroLix.Droid;
using VoIP.Droid;
using Android.Media;
using VideoCalls.Droid;
using VoIP.Droid.Calls;
using VoIP.Droid.Controls.Session;
using Android.Support.V4.Content;
using Android.Support.Design.Widget;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// Extends Java.Lang.Object so it can be registered as a Java listener with the SDK.
    /// HasActiveCall and HasPendingCall gate both directions, so a new call is refused while either
    /// one holds.
    /// </summary>
    public class TwilioPhone : Java.Lang.Object, Twilio.IInitListener, IDeviceListener, IConnectionListener, INotifyPropertyChanged
    {
        /// <summary>
        /// Used only while there is no ActiveConnection. Once a connection exists, Muted reads and
        /// writes the connection's own flag instead of this field.
        /// </summary>
        bool _muted;
        bool _speakerEnabled;
        /// <summary>
        /// Set in UTC by OnConnected. The duration timer subtracts it from the current UTC time on
        /// every tick.
        /// </summary>
        public DateTime CallStart;

        /// <summary>
        /// Receives the call lifecycle callbacks. ReceivedIncomingConnection sets it to the
        /// VoiceCallActivity, and ConnectionDisconnected clears it after reporting the ended call.
        /// </summary>
        public IPhoneDelegate Delegate { get; set; }
        /// <summary>
        /// Set true by OnStartListening and false by OnStopListeningWithError and Dispose.
        /// </summary>
        public bool isListeningToConnections { get; set; }

        public string CapabilityToken { get; set; }

        public Device PhoneDevice;

        /// <summary>
        /// Assigned by HandleOutgoingCall after Connect and by RespondToIncomingCall on Accept. It
        /// is cleared when that connection disconnects or is terminated.
        /// </summary>
        public IConnection ActiveConnection;
        /// <summary>
        /// Holds an incoming call waiting for the user's answer. RespondToIncomingCall clears it
        /// whatever the answer is, and so does its disconnect.
        /// </summary>
        public IConnection PendingIncomingConnection;
        public string CallerId { get; set; }
        /// <summary>
        /// Reads and writes the connection's mute state while a call exists, and the local flag
        /// otherwise.
        /// </summary>
        public bool Muted
        {
            get { if (ActiveConnection != null) return ActiveConnection.Muted; else return _muted; }
            set { if (ActiveConnection != null) ActiveConnection.Muted = value; else _muted = value; }
        }

        public bool SpeakerEnabled
        {
            get { return _speakerEnabled; }
            // Raises PropertyChanged only on a real change. OnPropertyChanged then reroutes the
            // audio once for each change.
            set { if (value != _speakerEnabled) { _speakerEnabled = value; NotifyPropertyChanged("SpeakerEnabled"); } }
        }
        public Device.State State { get; set; }

        /// <summary>
        /// Created in OnConnected and stopped by StopTimer. A System.Threading.Timer fires on
        /// thread-pool threads, so CallDuration change notifications arrive off the UI thread.
        /// </summary>
        System.Threading.Timer _callDurationTimer;
        public System.Threading.Timer CallDurationTimer { get { return _callDurationTimer; } set { _callDurationTimer = value; } }

        TimeSpan _callDuration;
        /// <summary>
        /// Updated on each timer tick. For example, a tick 65 seconds after CallStart stores
        /// 00:01:05. ConnectionDisconnected reads the last stored value for analytics after the
        /// timer has been stopped.
        /// </summary>
        public TimeSpan CallDuration
        {
            get { return _callDuration; }
            set { if (value != _callDuration) { _callDuration = value; NotifyPropertyChanged("CallDuration"); } }
        }

        public string LastTaskSid { get; set; }

        public int LastRequestId { get; set; }

        /// <summary>
        /// A missing or Offline device returns false at once. Otherwise the device must be Ready
        /// and OnStartListening must have set the listening flag.
        /// </summary>
        public bool isListeningToIncomingConnections()
        {
            if (PhoneDevice == null || PhoneDevice.GetState() == Device.State.Offline)
                return false;
            return PhoneDevice.GetState() == Device.State.Ready && isListeningToConnections;
        }


        /// <summary>
        /// Only a device in the Ready state counts. While the device is being created or after it
        /// has been torn down, this returns false.
        /// </summary>
        public bool CanMakeOutgoingCalls()
        {
            return PhoneDevice != null && PhoneDevice.GetState() == Device.State.Ready;
        }

        public bool isCurrentUserContactCenterAgent
        {
            get;
            set;
        }


        /// <summary>
        /// A connection that is assigned but not yet in the Connected state does not count as an
        /// active call.
        /// </summary>
        public bool HasActiveCall
        {
            get { return (ActiveConnection != null) && ActiveConnection.State == ConnectionState.Connected; }
        }

        public bool HasPendingCall
        {
            get { return PendingIncomingConnection != null; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            // Checks for subscribers so that raising the event with no handlers does nothing.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Subscribed to this object's own PropertyChanged in Initialize. It turns SpeakerEnabled
        /// changes into audio routing.
        /// </summary>
        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SpeakerEnabled") this.ChangeRouteToSpeaker(this.SpeakerEnabled);
        }


        /// <summary>
        /// Captured in Initialize. ActivityContext builds intents, ApplicationContext serves alerts
        /// and the AudioManager, and OwnerActivity starts activities and runs UI work.
        /// </summary>
        Activity OwnerActivity;
        Context ActivityContext;
        Context ApplicationContext;

        /// <summary>
        /// Built once in OnInitialized and reused after reinitialization, so each new device gets
        /// the same VoiceCallActivity pending intent.
        /// </summary>
        Android.Content.Intent intent;
        PendingIntent pendingIntent;

        /// <summary>
        /// Stored by Initialize and invoked later by OnInitialized or OnError, which the SDK calls
        /// after initialization finishes.
        /// </summary>
        Action<bool> twilioInitCallback;

        /// <summary>
        /// Set by InformOfPendingCall from the incoming connection's "Type" parameter.
        /// ConnectionDisconnected uses it to choose the CallType analytics label.
        /// </summary>
        bool isTaskRouterTask;

        /// <summary>
        /// Runs the setup only when the SDK is not yet initialized or when a reinit is requested;
        /// otherwise it reports false immediately. Success is not reported here. The stored
        /// callback hears it later from OnInitialized or OnError. An exception during setup reports
        /// false and is logged.
        /// </summary>
        public async void Initialize(Activity ownerActivity, Context applicationContext, bool isInReInitMode = false, Action<bool> callback = null)
        {
            if (!TwilioClient.Android.Twilio.IsInitialized || isInReInitMode)
            {
                try
                {
                    OwnerActivity = ownerActivity;
                    ActivityContext = ownerActivity;
                    ApplicationContext = applicationContext;
                    this.twilioInitCallback = callback;

                    // In reinit mode the SDK is shut down first, so the following Initialize
                    // starts it fresh.
                    if (isInReInitMode)
                        TwilioClient.Android.Twilio.Shutdown();

                    TwilioClient.Android.Twilio.Initialize(applicationContext, this);
                    this.isCurrentUserContactCenterAgent = VoIPManager.isContactCenterAgent;
                    // Removing the handler before adding it keeps exactly one subscription across
                    // repeated Initialize calls, so each speaker change is routed once.
                    this.PropertyChanged -= OnPropertyChanged;
                    this.PropertyChanged += OnPropertyChanged;

                    SetupBindingsForActiveConnection();
                }
                catch (Exception ex)
                {

                    callback?.Invoke(false);
                    Logger.LogException(ex);
                }
            }
            else
            {
                callback?.Invoke(false);
            }


        }


        /// <summary>
        /// Clears the retry flag and then needs a non-empty capability token. When a callback is
        /// waiting and the token is empty, it reports false and stops. Otherwise it creates the
        /// device, wires up incoming calls and the device listener, and reports true. Any exception
        /// reports false.
        /// </summary>
        public async void OnInitialized()
        {
            Logger.Log("OnInitialized:");
            VoIPManager.InRetrialMode = false;

            try
            {

                var capabilityToken = await GetCapabilityToken();
                if (twilioInitCallback != null && string.IsNullOrEmpty(capabilityToken))
                {
                    twilioInitCallback(false);
                    return;
                }

                // Replaces any earlier device reference with one built from the new token.
                PhoneDevice = TwilioClient.Android.Twilio.CreateDevice(capabilityToken, null);

                if (intent == null)
                    intent = new Android.Content.Intent(ActivityContext, typeof(VoiceCallActivity));

                if (pendingIntent == null)
                    pendingIntent = PendingIntent.GetActivity(ActivityContext, 0, intent, PendingIntentFlags.UpdateCurrent);

                PhoneDevice.SetIncomingIntent(pendingIntent);
                PhoneDevice.SetDeviceListener(this);

                if (twilioInitCallback != null)
                {
                    twilioInitCallback(true);
                }

            }
            catch (Exception e)
            {
                Logger.Log("Error: " + e.Message);

                if (twilioInitCallback != null)
                {
                    twilioInitCallback(false);
                }
            }
        }

        /// <summary>
        /// Initialization failure path: clears the retry flag and reports false to the waiting
        /// callback.
        /// </summary>
        public void OnError(Java.Lang.Exception ex)
        {
            VoIPManager.InRetrialMode = false;

            if (twilioInitCallback != null)
            {
                twilioInitCallback(false);
            }

            Logger.Log("OnError:" + ex.Message);
        }

        public void SetupBindingsForActiveConnection()
        {

        }

        /// <summary>
        /// Returns null when the backend response is null or the call throws. The exception is
        /// logged and not rethrown, so OnInitialized sees a null token.
        /// </summary>
        async Task<string> GetCapabilityToken()
        {
            string token = null;

            try
            {
                var response = await BLL.GetTwilioCapabilityToken();
                if (response != null)
                {
                    token = response.Token;
                }

                return token;

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);

                return token;
            }
        }

        /// <summary>
        /// Needs a created PhoneDevice, otherwise it shows an alert. When no call is active or
        /// pending, it opens VoiceCallActivity with the request as JSON and then connects. If a
        /// call is already in progress, it shows the two-calls error on the consultation activity's
        /// UI thread.
        /// </summary>
        void HandleOutgoingCall(Peer2PeerVoIPCallDto request, Activity consultationActivity)
        {
            try
            {


                if (this.PhoneDevice == null)
                {
                    DialogHelper.ShowAlert(ApplicationContext, "Phone Device not initialized yet");
                    return;
                }

                if (!this.HasActiveCall && !this.HasPendingCall)
                {


                    Intent intent = new Intent(ActivityContext, typeof(VoiceCallActivity));
                    intent.PutExtra("CallInfoViewModel", request.ToJson());
                    intent.PutExtra("isOutgoingCall", true);
                    OwnerActivity.StartActivity(intent);

                    // Cleared before the outgoing connection becomes the active one.
                    PendingIncomingConnection = null;

                    var callInfo = request.ToJson();

                    // The "Type" value "Peer2Peer" is the marker that InformOfPendingCall checks
                    // on incoming connections to tell peer calls from Task Router calls.
                    var parameters = new Dictionary<string, string>
                    {
                        { "Source", request.CallerClientId },
                        { "Target", request.CalleeClientId },
                        { "Type", "Peer2Peer" },
                        { "CallInfo", callInfo }
                    };

                    ActiveConnection = this.PhoneDevice.Connect(parameters, null);

                    if (ActiveConnection != null)
                    {
                        // Routes this connection's OnConnecting, OnConnected and OnDisconnected
                        // callbacks to this object.
                        ActiveConnection.SetConnectionListener(this);
                    }
                }
                else
                {
                    if (consultationActivity != null)
                    {
                        consultationActivity.RunOnUiThread(() => { DialogHelper.ShowAlert(consultationActivity, Globalization.LocalizedString("TwoActiveCallsError")); });
                    }
                }


            }
            catch (Exception ex)
            {

                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Reinitializes when the shared phone is missing, the SDK is not initialized, or the
        /// device is null or not Ready. For example, with an Offline device and no retry in
        /// progress, it shows a progress HUD and asks VoIPManager to reinit, and the call continues
        /// in the callback. With a Ready device it calls HandleOutgoingCall directly.
        /// </summary>
        public void MakeOutgoingVoIPCall(Peer2PeerVoIPCallDto request, Activity consultationActivity)
        {
            try
            {
                bool shouldReInitializeTwilio = (VoIPManager.SharedPhone == null || !TwilioClient.Android.Twilio.IsInitialized || (PhoneDevice == null || PhoneDevice.GetState() != Device.State.Ready));

                if (shouldReInitializeTwilio && !VoIPManager.InRetrialMode)
                {
                    ProgressHud.Show(consultationActivity, message: Globalization.LocalizedString("Connecting"));

                    // Returns straight after this request. The callback clears the retry flag and
                    // the HUD itself, then either places the call or shows a try-again error.
                    VoIPManager.ReInitializeTwilioInstance(consultationActivity, (hasInitialized) =>
                    {
                        VoIPManager.InRetrialMode = false;
                        ProgressHud.Dismiss();

                        if (hasInitialized)
                        {
                            HandleOutgoingCall(request, consultationActivity);
                        }
                        else
                        {
                            DialogHelper.ShowErrorAlert(consultationActivity, Globalization.LocalizedString("Error"), Globalization.LocalizedString("TryAgainLater"));
                        }

                    });
                    return;
                }

                // Dismisses any HUD left from an earlier attempt before the direct path.
                ProgressHud.Dismiss();

                // Reached when a reinit would be needed but a retry is already running. The user
                // gets an error instead of a second reinit.
                if (VoIPManager.InRetrialMode == true)
                {
                    DialogHelper.ShowErrorAlert(consultationActivity, Globalization.LocalizedString("Error"), Globalization.LocalizedString("DeviceIsInitialized"));
                    return;
                }

                HandleOutgoingCall(request, consultationActivity);

            }
            catch (Exception e)
            {
                ProgressHud.Dismiss();
                DialogHelper.ShowErrorAlert(consultationActivity, Logger.HandleExceptionAndGetErrorMsg(e), null);
            }
        }

        /// <summary>
        /// Takes the connection as pending only when idle. It registers this object as the
        /// connection listener and hands the call to the delegate. A connection arriving during
        /// another call is rejected.
        /// </summary>
        public void ReceivedIncomingConnection(Device device, IConnection connection, VoiceCallActivity voiceCallActivity)
        {
            try
            {
                if (!this.HasActiveCall && !this.HasPendingCall)
                {
                    this.Delegate = voiceCallActivity;

                    if (connection != null)
                        connection.SetConnectionListener(this);

                    this.PendingIncomingConnection = connection;
                    this.InformOfPendingCall();
                }
                else
                    connection.Reject();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Marks the device as listening so that isListeningToIncomingConnections can return true.
        /// </summary>
        public void OnStartListening(Device device)
        {
            Logger.Log("OnStartListening:");
            try
            {
                Analytics.Track("VoIP Started Listening for Incoming Connection");

                if (this.isCurrentUserContactCenterAgent)
                {
                    var currentUserIsAvailable = CurrentUser.isContactCenterAgentOnline;
                }
                this.isListeningToConnections = true;
            }

            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void OnStopListening(Device device)
        {
            Logger.Log("OnStopListening:");
            // Forwards with error code 0 and no message, so both stop paths share one teardown.
            this.OnStopListeningWithError(device, 0, null);
        }

        /// <summary>
        /// Tears the device down completely: it disconnects every connection, disposes the device
        /// and drops the reference. CanMakeOutgoingCalls then returns false, and the next
        /// MakeOutgoingVoIPCall triggers a reinit.
        /// </summary>
        public void OnStopListeningWithError(Device device, int errorCode, string errorMessage)
        {
            Logger.Log("OnStopListeningWithError:" + errorCode + errorMessage);

            this.isListeningToConnections = false;

            try
            {

                if (PhoneDevice != null)
                {
                    PhoneDevice.DisconnectAll();
                    PhoneDevice.Dispose();
                    PhoneDevice = null;
                }

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        public bool ReceivePresenceEvents(Device device)
        {
            // Always returns false.
            return false;
        }

        public void OnPresenceChanged(Device device, PresenceEvent presenceEvent)
        {
            Logger.Log("OnPresenceChanged:");
        }

        public void OnConnecting(IConnection connection)
        {
            Logger.Log("OnConnecting:");
        }

        /// <summary>
        /// Records the start time and replaces any running timer with a new one. The new timer
        /// fires immediately and then every second. It then reapplies the speaker choice, which may
        /// have been made before the connection existed, and notifies the delegate.
        /// </summary>
        public void OnConnected(IConnection connection)
        {
            Logger.Log("OnConnected:");
            try
            {
                CallStart = System.DateTime.UtcNow;

                this.StopTimer();
                this.CallDurationTimer = new System.Threading.Timer((o) =>
                {
                    CallDuration = System.DateTime.UtcNow - CallStart;
                }, null, TimeSpan.FromSeconds(0), TimeSpan.FromSeconds(1));

                this.ChangeRouteToSpeaker(this.SpeakerEnabled);

                Delegate?.CallConnected();
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Hides each floating button that VoIPManager registered, on the owner activity's UI
        /// thread, and empties that list. It then resets the delegate's CallWasAccepted flag and
        /// runs the common cleanup with error code 0.
        /// </summary>
        public void OnDisconnected(IConnection connection)
        {
            Logger.Log("OnDisconnected:");

            foreach (var fab in VoIPManager.addedActionButtonsList)
            {
                if (fab != null)
                {
                    OwnerActivity?.RunOnUiThread(() => { fab.Visibility = Android.Views.ViewStates.Gone; });
                }
            }


            VoIPManager.addedActionButtonsList?.Clear();

            if (VoIPManager.SharedPhone.Delegate != null && ((VoiceCallActivity)VoIPManager.SharedPhone.Delegate).CallWasAccepted == true)
            {
                ((VoiceCallActivity)VoIPManager.SharedPhone.Delegate).CallWasAccepted = false;
            }

            this.ConnectionDisconnected(connection, 0, null);
        }

        /// <summary>
        /// Skips the button and accepted-flag cleanup done in OnDisconnected and passes the SDK
        /// error through to the common cleanup.
        /// </summary>
        public void OnDisconnectedWithError(IConnection connection, int errorCode, string errorMessage)
        {
            this.ConnectionDisconnected(connection, errorCode, errorMessage);
        }

        /// <summary>
        /// Change(-1, -1) stops further callbacks before Dispose. Nulling the reference makes
        /// repeated calls harmless.
        /// </summary>
        public void StopTimer()
        {
            if (this.CallDurationTimer != null)
            {
                this.CallDurationTimer.Change(-1, -1);
                this.CallDurationTimer.Dispose();
                this.CallDurationTimer = null;
            }
        }

        /// <summary>
        /// Builds the call record first, then stops the timer and drops whichever stored connection
        /// matches, comparing by hash code. It notifies and clears the delegate, then sends
        /// analytics. An error code 0 with no message adds no error keys. A non-empty message or a
        /// nonzero code adds the error details to the exception, which is logged.
        /// </summary>
        public void ConnectionDisconnected(IConnection connection, int errorCode, string errorMessage)
        {
            try
            {
                // Must run before ActiveConnection is cleared below, because the record's Missed
                // value compares against it.
                var record = this.CallRecordForConnection(connection);
                this.StopTimer();

                if (connection?.GetHashCode() == ActiveConnection?.GetHashCode())
                {
                    ActiveConnection = null;
                    // If the speaker was on, this raises PropertyChanged, and OnPropertyChanged
                    // routes audio off the speakerphone.
                    this.SpeakerEnabled = false;
                }

                if (connection?.GetHashCode() == PendingIncomingConnection?.GetHashCode())
                {
                    PendingIncomingConnection = null;
                }

                connection = null;

                Delegate?.CallEndedWithRecord(record, errorCode, errorMessage);
                Delegate = null;

                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "CallType", isTaskRouterTask ? "Task Router" : "Peer2Peer" },
                    { "CallDurationSeconds", (int)VoIPManager.SharedPhone.CallDuration.TotalSeconds }
                };

                if (!errorMessage.IsNullOrEmpty())
                {
                    parameters.Add("ErrorMsg", errorMessage);
                    parameters.Add("ErrorCode", errorCode);
                }


                Analytics.Track("VoIP Call Disconnected", parameters);

                // Thrown only so the catch just below logs it through Logger.LogException.
                if (errorCode != 0 || !errorMessage.IsNullOrEmpty())
                    throw new System.Exception("ConnectionDisconnected with error : '" + errorMessage + "' Error Code = '" + errorCode + "'");
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Acts only with a pending call and no active one. Any "Type" other than "Peer2Peer",
        /// including a missing one, marks the call as a Task Router task. The application is
        /// notified first, then the delegate, which receives the connection parameters flagged as
        /// incoming.
        /// </summary>
        void InformOfPendingCall()
        {
            try
            {
                if (this.HasPendingCall && !this.HasActiveCall)
                {
                    if (!(this.PendingIncomingConnection.Parameters.TryGetValue("Type", out var callType) && callType == "Peer2Peer"))
                    {
                        isTaskRouterTask = true;
                    }
                    else
                        isTaskRouterTask = false;

                    MainApplicationBase.App.OnIncomingVoiceCallReceived(new TwilioCallEventArgs()
                    {
                        Params = new Dictionary<string, object>
                        {
                            {"isFromTaskRouter", isTaskRouterTask}
                        }
                    });

                    Delegate?.CallStartedWithParams(this.PendingIncomingConnection.Parameters, true, fromTaskRouter: isTaskRouterTask);
                }
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Copies the direction. An incoming call is marked missed when it is not the
        /// ActiveConnection, compared by reference, meaning it was never accepted. Outgoing records
        /// leave Missed at its default.
        /// </summary>
        CallRecordViewModel CallRecordForConnection(IConnection connection)
        {
            var record = new CallRecordViewModel();

            record.Incoming = connection.IsIncoming;
            if (record.Incoming)
                record.Missed = connection != ActiveConnection;

            return record;
        }

        /// <summary>
        /// Accept answers the call and promotes it to ActiveConnection. Reject declines it, and any
        /// other response ignores it. The pending slot is emptied in every case.
        /// </summary>
        public void RespondToIncomingCall(IncomingCallUserResponse response)
        {
            try
            {

                if (response == IncomingCallUserResponse.Accept)
                {
                    this.PendingIncomingConnection?.Accept();
                    this.ActiveConnection = this.PendingIncomingConnection;
                }
                else if (response == IncomingCallUserResponse.Reject)
                {
                    this.PendingIncomingConnection?.Reject();
                }
                else
                {
                    this.PendingIncomingConnection?.Ignore();
                }


                this.PendingIncomingConnection = null;
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Only asks the SDK to disconnect. The state cleanup happens later in the OnDisconnected
        /// callback.
        /// </summary>
        public void HangUp()
        {
            try
            {
                this.ActiveConnection?.Disconnect();
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        public bool ShouldRingThroughSpeaker()
        {
            try
            {
                // Always returns true.
                return true;
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
                return false;
            }
        }


        /// <summary>
        /// Puts the audio manager into in-communication mode before toggling the speakerphone. It
        /// needs the ApplicationContext captured by Initialize; any exception, such as one raised
        /// without that context, is logged and the route is left unchanged.
        /// </summary>
        public void ChangeRouteToSpeaker(bool speaker)
        {
            try
            {
                var manager = (AudioManager)ApplicationContext.GetSystemService(Android.Content.Context.AudioService);
                manager.Mode = Mode.InCommunication;
                manager.SpeakerphoneOn = speaker;
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void ShowMinimizedCallController()
        {
        }

        /// <summary>
        /// Drops ActiveConnection at once instead of waiting for the callback, then disconnects
        /// everything on the device. Unlike OnStopListeningWithError, the device itself stays
        /// alive.
        /// </summary>
        public void TerminateActiveConnection()
        {
            try
            {
                if (ActiveConnection != null)
                {
                    ActiveConnection?.Disconnect();
                    ActiveConnection = null;
                }

                if (PhoneDevice != null)
                {
                    PhoneDevice?.DisconnectAll();
                }

            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Disposes the Java peer first, then clears the listening flag, disconnects and drops both
        /// connections, and disconnects and disposes the device.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            this.isListeningToConnections = false;

            if (this.ActiveConnection != null)
            {
                this.ActiveConnection?.Disconnect();
                this.ActiveConnection = null;
            }

            if (this.PendingIncomingConnection != null)
            {
                this.PendingIncomingConnection?.Disconnect();
                this.PendingIncomingConnection = null;
            }

            if (this.PhoneDevice != null)
            {
                this.PhoneDevice?.DisconnectAll();
                this.PhoneDevice?.Dispose();
                this.PhoneDevice = null;

            }
        }
    }

    /// <summary>
    /// Creates the OpenTokManager on first access and returns the same one afterwards.
    /// </summary>
    public static class VideoCallManager
    {
        static OpenTokManager _Instance;
        public static OpenTokManager Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new OpenTokManager();
                }

                return _Instance;
            }
        }

        public static bool IsUserInVideoCall = false;

        /// <summary>
        /// Checks only whether the microphone permission is already granted. It never requests it.
        /// </summary>
        internal static bool CheckPermissionForMicrophone(Activity context)
        {
            if (ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.RecordAudio) == Permission.Granted)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks only whether the camera permission is already granted. It never requests it.
        /// </summary>
        internal static bool CheckPermissionForCamera(Activity context)
        {
            if (ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.Camera) == Permission.Granted)
            {
                return true;
            }

            return false;
        }
    }

    public class OpenTokManager
    {

        public string ApiKey
        {
            get { return "YOUR_OPENTOK_API_KEY"; }
        }

        public OpenTokManager()
        {

        }

        Activity OwnerActivity;
        public Context ActivityContext;
        Context ApplicationContext;

        /// <summary>
        /// Stores the activity as owner and context, then starts VideoCallActivity with the session
        /// id, token, direction, both user ids and the consult id as extras. No session is joined
        /// here.
        /// </summary>
        public void MakeVideoCall(string sessionId, string token, bool isOutgoingCall, string senderUserId, string receiverUserId, int consultId, Activity consultationActivity)
        {
            OwnerActivity = consultationActivity;
            ActivityContext = OwnerActivity;

            Intent intent = new Intent(ActivityContext, typeof(VideoCallActivity));
            intent.PutExtra("SessionId", sessionId);
            intent.PutExtra("Token", token);
            intent.PutExtra("isOutgoingCall", isOutgoingCall);
            intent.PutExtra("SenderUserId", senderUserId);
            intent.PutExtra("ReceiverUserId", receiverUserId);
            intent.PutExtra("ConsultId", consultId);
            OwnerActivity.StartActivity(intent);
        }
    }
}
