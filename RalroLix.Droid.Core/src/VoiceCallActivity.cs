/*
 * Runs the full-screen voice call screen for incoming and outgoing calls and passes user actions
 * to the shared phone held by VoIPManager. For outgoing calls, OnCreate registers the screen as
 * the phone's delegate. For incoming calls, OnResume hands the Twilio device and connection from
 * the intent to the phone, which then calls back through IPhoneDelegate. Caller details come from
 * a backend lookup chosen by call kind and reach the views through setters that post to the UI
 * thread. The static call flags on VoIPManager and VideoCallManager are shared state that controls
 * whether a second call can be accepted.
 */
using System;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using TwilioClient.Android;
using Android.Graphics;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using TwilioClient.Android.Exceptions;
using Android.Media;
using System.Collections.Generic;
using ServiceStack.Text;
using ServiceStack;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// SingleInstance means a relaunch reuses this instance and delivers the new intent to
    /// OnNewIntent instead of creating a second screen.
    /// </summary>
    [global::Android.App.ActivityAttribute(ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait, LaunchMode = global::Android.Content.PM.LaunchMode.SingleInstance)]
    public class VoiceCallActivity : AppCompatActivity, IPhoneDelegate
    {
        /// <summary>
        /// Optional second receiver: CallStartedWithParams, CallConnected and CallEndedWithRecord
        /// forward to it when it is not null.
        /// </summary>
        public IPhoneDelegate PhoneDelegate;
        /// <summary>
        /// Decides what the reject button does: true means hang up an active call, false means
        /// decline a ringing one. It is set by accept, by the outgoing path and by copying from the
        /// previous screen on resume.
        /// </summary>
        public bool CallWasAccepted;



        /// <summary>
        /// Backing fields for the caller properties below; their setters also refresh the views.
        /// </summary>
        private string _callerFullName;
        private string _callerInfo;
        private string _callerProfilePic;


        /// <summary>
        /// Assigned in OnCreate; the Exported click handlers further down act on them.
        /// </summary>
        protected Button btnAccept;
        protected Button btnReject;
        protected Button btnSpeaker;
        protected Button btnMicrophone;
        protected Button btnMinimize;
        protected TextView tvUserName;
        protected TextView tvInfo;
        protected TextView tvCallStatus;
        protected ImageView imgUserProfile;
        protected LinearLayout CallOptionsViewHolder;
        protected LinearLayout CallActionsViewHolder;

        /// <summary>
        /// Loaded from app assets in OnCreate; the button icons are glyphs drawn as text in these
        /// fonts.
        /// </summary>
        private Typeface icomoonFont;
        private Typeface fontAwesomeFont;

        private bool isOutgoingCall;
        /// <summary>
        /// Read from a JSON intent extra; only the outgoing path uses it, to show the callee's
        /// details.
        /// </summary>
        private Peer2PeerVoIPCallDto CallInfoViewModel;
        /// <summary>
        /// Set when the user hangs up here, so CallEndedWithRecord does not schedule a second
        /// Dismiss on top of the one BtnReject already scheduled.
        /// </summary>
        private bool currentUserHangUp;

        public VoiceCallActivity()
        {
        }

        /// <summary>
        /// Constructor the Xamarin runtime uses when it wraps an existing Java object for this
        /// activity.
        /// </summary>
        public VoiceCallActivity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Wraps the base context with the active locale before attaching it, so resources and
        /// strings resolve in the chosen language; this runs before OnCreate.
        /// </summary>
        protected override void AttachBaseContext(Context @base)
        {
            var activeLangId = Globalization.ActiveLocaleId;
            var updatedContext = Globalization.ChangeLang(this, @base, activeLangId);

            base.AttachBaseContext(updatedContext);
        }

        /// <summary>
        /// Task router identifiers, filled from the pending reservation in CallStartedWithParams
        /// and sent back when the reservation is accepted or rejected.
        /// </summary>
        public bool isTaskRouterTask { get; set; }
        public string WorkerSid { get; set; }
        public string TaskSid { get; set; }
        public string ReservationSid { get; set; }

        public string CallerFullName
        {
            get
            {
                return _callerFullName;
            }
            set
            {
                // The view update is posted to the UI thread, so this setter can be called from
                // backend callbacks. The posted action expects tvUserName to be assigned already,
                // which OnCreate does before its first use.
                _callerFullName = value;
                RunOnUiThread(() =>
                {
                    tvUserName.Text = _callerFullName;
                });
            }
        }
        public string CallerInfo
        {
            get
            {
                return _callerInfo;
            }
            set
            {
                _callerInfo = value;
                RunOnUiThread(() =>
                {
                    // Uses the captured value rather than the field; both hold the same string
                    // when the action runs unless the property is set again first.
                    tvInfo.Text = value;
                });
            }
        }
        public string CallerProfilePic
        {
            get
            {
                return _callerProfilePic;
            }
            set
            {
                _callerProfilePic = value;
                RunOnUiThread(() =>
                {
                    // Loads the picture into the image view, with the profileempty drawable as the
                    // fallback; OnCreate passes an empty path so the fallback shows.
                    RemoteImageHelper.Display(this, _callerProfilePic, imgUserProfile, Resource.Drawable.profileempty);
                });
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                // The no-title feature is requested before SetContentView, since Android rejects
                // window feature requests after the content is set.
                RequestWindowFeature(WindowFeatures.NoTitle);
                Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);

                SetContentView(Resource.Layout.voice_call_activity);

                SupportActionBar.Hide();


                icomoonFont = Typeface.CreateFromAsset(ApplicationContext.Assets, "icomoon.ttf");
                fontAwesomeFont = Typeface.CreateFromAsset(ApplicationContext.Assets, "FontAwesome.ttf");

                btnAccept = FindViewById<Button>(Resource.Id.btnAccept);
                btnReject = FindViewById<Button>(Resource.Id.btnReject);

                btnSpeaker = FindViewById<Button>(Resource.Id.btnSpeaker);
                btnMicrophone = FindViewById<Button>(Resource.Id.btnMicrophone);
                btnMinimize = FindViewById<Button>(Resource.Id.btnMinimize);

                tvUserName = FindViewById<TextView>(Resource.Id.tvUserName);
                tvInfo = FindViewById<TextView>(Resource.Id.tvInfo);
                tvCallStatus = FindViewById<TextView>(Resource.Id.tvCallStatus);
                imgUserProfile = FindViewById<ImageView>(Resource.Id.imgUserProfile);
                CallOptionsViewHolder = FindViewById<LinearLayout>(Resource.Id.CallOptionsViewHolder);
                CallActionsViewHolder = FindViewById<LinearLayout>(Resource.Id.CallActionsViewHolder);


                // Every icon button gets its font, size, glyph code and colors together; the glyph
                // only renders with the matching typeface.
                btnAccept.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);
                btnAccept.SetTextSize(Android.Util.ComplexUnitType.Sp, 35);
                btnAccept.Text = "\uF095";
                btnAccept.SetBackgroundColor(Color.LimeGreen);

                btnReject.SetTypeface(icomoonFont, TypefaceStyle.Normal);
                btnReject.SetTextSize(Android.Util.ComplexUnitType.Sp, 29);
                btnReject.Text = "\uE902";
                btnReject.SetBackgroundColor(Color.Red);

                btnSpeaker.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);
                btnSpeaker.SetTextSize(Android.Util.ComplexUnitType.Sp, 35);
                btnSpeaker.Text = "\uF028";
                btnSpeaker.SetBackgroundColor(Color.Transparent);
                // DimGray marks speaker and mute as off and White marks them as on; OnResume and
                // the toggle handlers keep this mapping.
                btnSpeaker.SetTextColor(Color.DimGray);

                btnMicrophone.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);
                btnMicrophone.SetTextSize(Android.Util.ComplexUnitType.Sp, 35);
                btnMicrophone.Text = "\uF131";
                btnMicrophone.SetBackgroundColor(Color.Transparent);
                btnMicrophone.SetTextColor(Color.DimGray);

                btnMinimize.SetTypeface(icomoonFont, TypefaceStyle.Normal);
                btnMinimize.SetTextSize(Android.Util.ComplexUnitType.Sp, 30);
                btnMinimize.Text = "\uE900";
                btnMinimize.SetBackgroundColor(Color.Transparent);
                btnMinimize.SetTextColor(Color.DimGray);

                tvCallStatus.Text = string.Empty;
                tvCallStatus.SetTextColor(Color.White);
                tvUserName.Text = string.Empty;
                tvUserName.SetTextColor(Color.White);
                tvInfo.Text = string.Empty;
                tvInfo.SetTextColor(Color.White);

                // Invisible rather than Gone, so the options still take up layout space;
                // UpdateCallAcceptedPhoneUI shows them once the call is accepted.
                CallOptionsViewHolder.Visibility = ViewStates.Invisible;

                // Going through the setters also resets the profile image to its placeholder.
                CallerFullName = "";
                CallerInfo = "";
                CallerProfilePic = "";



                // Removing before adding keeps this handler attached at most once from this
                // instance.
                VoIPManager.SharedPhone.PropertyChanged -= UpdateCallDurationLabel;
                VoIPManager.SharedPhone.PropertyChanged += UpdateCallDurationLabel;

                // The call details and the outgoing flag come from extras set by whoever started
                // the activity.
                this.CallInfoViewModel = this.Intent.GetStringExtra("CallInfoViewModel").FromJson<Peer2PeerVoIPCallDto>();
                this.isOutgoingCall = this.Intent.GetBooleanExtra("isOutgoingCall", false);

                // An outgoing call has no incoming connection to hand over, so the screen becomes
                // the phone's delegate directly and shows the in-call layout. It then displays the
                // callee's details rather than the caller's.
                if (isOutgoingCall)
                {
                    VoIPManager.SharedPhone.Delegate = this;
                    CallWasAccepted = true;
                    VoIPManager.IsUserInVoiceCall = true;
                    ShowCall(false);

                    if (CallInfoViewModel != null)
                    {
                        CallerFullName = CallInfoViewModel.CalleeName;
                        CallerInfo = CallInfoViewModel.CalleeInfo;
                        CallerProfilePic = CallInfoViewModel.CalleeProfilePic;
                    }


                }
            }
            catch (Exception ex)
            {
                // Setup failures are only logged, and the activity stays open with whatever was
                // set up before the failure.
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Back only leaves the screen while the phone has an active call and a delegate; otherwise
        /// it is swallowed. The minimize button uses the same rule.
        /// </summary>
        public override void OnBackPressed()
        {
            if (null != VoIPManager.SharedPhone)
            {
                if (VoIPManager.SharedPhone.HasActiveCall && VoIPManager.SharedPhone.Delegate != null)
                {
                    base.OnBackPressed();
                }
            }
        }
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            // Replacing Intent lets the OnResume that follows read the new extras instead of the
            // ones from the first launch.
            this.Intent = intent;
        }
        protected override void OnPause()
        {
            base.OnPause();
        }
        /// <summary>
        /// Undoes what OnResume and OnCreate set up: in-app call notifications are re-enabled, the
        /// in-call flag is cleared and the duration handler is detached.
        /// </summary>
        protected override void OnDestroy()
        {
            ApplicationHelper.ClearDisabledInAppNotifications("VideoCall");
            ApplicationHelper.ClearDisabledInAppNotifications("VoiceCall");
            VoIPManager.IsUserInVoiceCall = false;
            if (VoIPManager.SharedPhone != null)
            {
                VoIPManager.SharedPhone.PropertyChanged -= UpdateCallDurationLabel;
            }
            base.OnDestroy();
        }
        protected override void OnResume()
        {
            base.OnResume();

            // In-app notifications for calls are suppressed while this screen is shown; OnDestroy
            // clears both.
            ApplicationHelper.DisableInAppNotificationFor("VideoCall");
            ApplicationHelper.DisableInAppNotificationFor("VoiceCall");

            var currentIntent = this.Intent;

            // A device and connection in the extras mean an incoming call is waiting to be handed
            // to the phone.
            Device device = currentIntent.GetParcelableExtra("com.twilio.client.Device") as Device;
            IConnection connection = currentIntent.GetParcelableExtra("com.twilio.client.Connection").JavaCast<IConnection>();

            var isCallResumed = currentIntent.GetBooleanExtra("IsCallResumed", false);
            if (device != null && connection != null && !isCallResumed)
            {
                // The extras are removed before the hand-off, so a later resume of the same intent
                // does not pass the same connection to the phone again.
                currentIntent.RemoveExtra("com.twilio.client.Device");
                currentIntent.RemoveExtra("com.twilio.client.Connection");
                HandleIncomingConnection(device, connection);
            }



            // The speaker and mute state may have changed while the screen was away, so the button
            // colors are resynced here.
            if (VoIPManager.SharedPhone != null)
            {
                if (VoIPManager.SharedPhone.SpeakerEnabled)
                {
                    btnSpeaker.SetTextColor(Color.White);
                }
                else
                {
                    btnSpeaker.SetTextColor(Color.DimGray);
                }


                if (VoIPManager.SharedPhone.Muted)
                {
                    btnMicrophone.SetTextColor(Color.White);
                }
                else
                {
                    btnMicrophone.SetTextColor(Color.DimGray);
                }
            }

            // A resumed call copies the caller details, task router ids and accepted state from
            // the screen that was the phone's delegate, then takes over as delegate. The cast
            // expects the current delegate to be a VoiceCallActivity.
            if (isCallResumed)
            {
                var prevUIPhoneDelegate = (VoiceCallActivity)VoIPManager.SharedPhone.Delegate;

                this.CallerFullName = prevUIPhoneDelegate.CallerFullName;
                this.CallerInfo = prevUIPhoneDelegate.CallerInfo;
                this.CallerProfilePic = prevUIPhoneDelegate.CallerProfilePic;

                this.ReservationSid = prevUIPhoneDelegate.ReservationSid;
                this.TaskSid = prevUIPhoneDelegate.TaskSid;
                this.WorkerSid = prevUIPhoneDelegate.WorkerSid;
                this.isTaskRouterTask = prevUIPhoneDelegate.isTaskRouterTask;
                this.CallWasAccepted = prevUIPhoneDelegate.CallWasAccepted;

                VoIPManager.SharedPhone.Delegate = this;
                UpdateCallAcceptedPhoneUI();
            }
        }

        /// <summary>
        /// Passes this screen as the delegate, so the phone calls CallStartedWithParams here next.
        /// </summary>
        private void HandleIncomingConnection(Device device, IConnection connection)
        {
            VoIPManager.SharedPhone.ReceivedIncomingConnection(device, connection, this);
        }

        /// <summary>
        /// Has no body; ShowCall calls it before it sets the status text.
        /// </summary>
        public void Present()
        {

        }
        public void SetBlurredBackgroundView()
        {
        }

        /// <summary>
        /// Runs for every property change on the shared phone but acts only on CallDuration. Below
        /// one hour it shows minutes and seconds: 754 seconds gives 754 / 3600 = 0, so "12:34" is
        /// shown. From 3600 seconds on, the division gives at least 1 and the label stops updating.
        /// </summary>
        public void UpdateCallDurationLabel(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                if (e.PropertyName == "CallDuration")
                {
                    // The duration is read once here, so the posted UI action formats a fixed
                    // value.
                    var callDuration = VoIPManager.SharedPhone.CallDuration;
                    if ((int)VoIPManager.SharedPhone.CallDuration.TotalSeconds / 3600 <= 0)
                    {
                        RunOnUiThread(() =>
                        {
                            tvCallStatus.Text = String.Format("{0:D2}:{1:D2}", callDuration.Minutes, callDuration.Seconds);
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }



        /// <summary>
        /// Export exposes the method to Java under this name, so the layout can bind the click to
        /// it by name.
        /// </summary>
        [Java.Interop.Export("BtnMinimize_Clicked")]
        public void BtnMinimize_Clicked(Android.Views.View sender)
        {
            // Minimize reuses the back-button rule, so it leaves the screen only during an active
            // call.
            OnBackPressed();
        }

        [Java.Interop.Export("BtnMicrophone_Clicked")]
        public void BtnMicrophone_Clicked(Android.Views.View sender)
        {
            try
            {
                // The phone is toggled first, and the color is then read back from the phone
                // rather than taken from the intended value.
                VoIPManager.SharedPhone.Muted = !VoIPManager.SharedPhone.Muted;

                if (VoIPManager.SharedPhone.Muted)
                {
                    btnMicrophone.SetTextColor(Color.White);
                }
                else
                {
                    btnMicrophone.SetTextColor(Color.DimGray);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        [Java.Interop.Export("BtnSpeaker_Clicked")]
        public void BtnSpeaker_Clicked(Android.Views.View sender)
        {
            try
            {
                VoIPManager.SharedPhone.SpeakerEnabled = !VoIPManager.SharedPhone.SpeakerEnabled;

                if (VoIPManager.SharedPhone.SpeakerEnabled)
                {
                    btnSpeaker.SetTextColor(Color.White);
                }
                else
                {
                    btnSpeaker.SetTextColor(Color.DimGray);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// One button serves two roles, chosen by CallWasAccepted: hanging up a connected call or
        /// declining a ringing one.
        /// </summary>
        [Java.Interop.Export("BtnReject_Clicked")]
        public void BtnReject_Clicked(Android.Views.View sender)
        {
            try
            {
                if (CallWasAccepted)
                {
                    Analytics.Track("Hanged Up VoIP Call", new Dictionary<string, object> {
                        { "CallType" , isTaskRouterTask ? "Task Router" : "Peer2Peer" },
                        { "CallDurationSeconds" , VoIPManager.SharedPhone.CallDuration.TotalSeconds },
                    });

                    VoIPManager.SharedPhone.HangUp();

                    // Set before any end-of-call callback can arrive, so CallEndedWithRecord sees
                    // it and skips its own Dismiss.
                    currentUserHangUp = true;

                    if (tvCallStatus != null)
                    {
                        RunOnUiThread(() =>
                        {
                            tvCallStatus.Text = Globalization.LocalizedString("CallEnded");
                        });
                    }



                    // Dismiss runs after a 500 delay instead of at once, so the CallEnded text is
                    // visible before Finish; Dismiss posts Finish to the UI thread itself.
                    BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);

                    CallWasAccepted = false;
                    VoIPManager.IsUserInVoiceCall = false;
                    // If a connection is still held after HangUp, it and every device connection
                    // are dropped. If the connection still reports Connected after that, it is
                    // terminated and the Twilio instance is reinitialized.
                    if (null != VoIPManager.SharedPhone && VoIPManager.SharedPhone.ActiveConnection != null)
                    {
                        VoIPManager.SharedPhone.ActiveConnection.Disconnect();
                        VoIPManager.SharedPhone.PhoneDevice.DisconnectAll();

                        if (VoIPManager.SharedPhone.ActiveConnection.State == ConnectionState.Connected)
                        {
                            VoIPManager.SharedPhone.TerminateActiveConnection();

                            VoIPManager.ReInitializeTwilioInstance(this, (isReInitialized) =>
                            {
                                if (isReInitialized)
                                {
                                    Logger.Log("Connection Twillio ReInitialized");
                                }
                            });
                        }
                    }
                }
                else
                {
                    Analytics.Track("Rejected VoIP Call", new Dictionary<string, object> {
                        { "CallType" , isTaskRouterTask ? "Task Router" : "Peer2Peer" },
                    });

                    // Only a contact center agent on a task router call reports the rejected
                    // reservation; the report runs in the background and failures are only logged.
                    if (this.isTaskRouterTask && VoIPManager.SharedPhone.isCurrentUserContactCenterAgent)
                    {
                        BackgroundWorker.InvokeInBackgroundRunnable(() =>
                        {
                            BLL.UpdateWorkerReservationStatus(ReservationSid, TaskSid, CurrentUser.UserId, ReservationStatus.Rejected)
                                .Success(q => {
                                })
                                .Error(ex => {
                                    Logger.LogException(ex);
                                });
                        });
                    }


                    // Unlike the hang-up path, this does not close the screen here.
                    VoIPManager.SharedPhone.RespondToIncomingCall(IncomingCallUserResponse.Reject);
                    VoIPManager.IsUserInVoiceCall = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        [Java.Interop.Export("BtnAccept_Clicked")]
        public void BtnAccept_Clicked(Android.Views.View sender)
        {
            try
            {
                // A call in progress of either kind blocks accepting, and an alert is shown
                // instead.
                if (VideoCallManager.IsUserInVideoCall || VoIPManager.IsUserInVoiceCall)
                {
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("TwoActiveCallsError"), null, null, true);
                    return;
                }

                Analytics.Track("Accepted VoIP Call", new Dictionary<string, object> {
                        { "CallType" , isTaskRouterTask ? "Task Router" : "Peer2Peer" },
                    });


                // The call is answered before the flags and layout change, so if answering throws,
                // the catch leaves CallWasAccepted false.
                VoIPManager.SharedPhone.RespondToIncomingCall(IncomingCallUserResponse.Accept);
                CallWasAccepted = true;
                VoIPManager.IsUserInVoiceCall = true;
                UpdateCallAcceptedPhoneUI();

                // An agent's reservation is marked Accepted in the background after the call is
                // already answered; a failure only gets logged.
                if (this.isTaskRouterTask && VoIPManager.SharedPhone.isCurrentUserContactCenterAgent)
                {
                    BackgroundWorker.InvokeInBackgroundRunnable(() =>
                    {
                        BLL.UpdateWorkerReservationStatus(ReservationSid, TaskSid, CurrentUser.UserId, ReservationStatus.Accepted)
                            .Success(q => {
                            })
                            .Error(ex => {
                                Logger.LogException(ex);
                            });
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Hides accept and shows speaker, mute and minimize; reject stays visible and becomes the
        /// hang-up button.
        /// </summary>
        public void UpdateCallAcceptedPhoneUI()
        {
            btnAccept.Visibility = ViewStates.Gone;
            CallOptionsViewHolder.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Called by the phone when a call starts. Caller details come from one of three lookups:
        /// the agent's pending reservation, the worker assigned to the last task, or the backend
        /// call record for a peer-to-peer call. Each lookup calls ShowCall on success and on
        /// failure.
        /// </summary>
        public void CallStartedWithParams(System.Collections.Generic.IDictionary<string, string> info, bool incoming, bool isTaskRouterTask)
        {
            try
            {
                Analytics.Track("Received VoIP Call Signal", new Dictionary<string, object> {
                        { "CallType" , isTaskRouterTask ? "Task Router" : "Peer2Peer" },
                    });

                this.isTaskRouterTask = isTaskRouterTask;

                if (this.isTaskRouterTask)
                {
                    if (VoIPManager.SharedPhone.isCurrentUserContactCenterAgent)
                    {
                        BackgroundWorker.InvokeInBackgroundRunnable(() =>
                        {
                            // The reservation ids are stored for the later accept or reject
                            // update. Caller details come from the task attributes.
                            BLL.GetWorkerPendingReservation(null, 0).Success(q =>
                            {
                                this.ReservationSid = q.ReservationSid;
                                this.WorkerSid = q.WorkerSid;
                                this.TaskSid = q.TaskSid;

                                this.ShowCall(incoming);

                                // Arabic locales read the keys with the _ar suffix. A missing key
                                // or a null attribute map gives an empty string.
                                var taskKey_FullName = Globalization.isArabic ? "FullName_ar" : "FullName";
                                var taskKey_Info = Globalization.isArabic ? "Info_ar" : "Info";
                                this.CallerFullName = q.TaskAttributes != null ? (q.TaskAttributes.ContainsKey(taskKey_FullName) ? q.TaskAttributes[taskKey_FullName] : "") : "";
                                this.CallerInfo = q.TaskAttributes != null ? (q.TaskAttributes.ContainsKey(taskKey_Info) ? q.TaskAttributes[taskKey_Info] : "") : "";
                                this.CallerProfilePic = q.TaskAttributes != null ? (q.TaskAttributes.ContainsKey("ProfilePic") ? q.TaskAttributes["ProfilePic"] : "") : "";


                            }).Error(ex => {
                                Logger.LogException(ex);
                                this.ShowCall(incoming);
                            });
                        });
                    }
                    else
                    {
                        // LastTaskSid is read on the current thread before the background hop, and
                        // the lambda uses that copy.
                        var taskSid = VoIPManager.SharedPhone.LastTaskSid;

                        BackgroundWorker.InvokeInBackgroundRunnable(() =>
                        {
                            BLL.GetTaskAssignedWorkerInfo(taskSid).Success(q =>
                            {
                                this.ShowCall(incoming);
                                this.CallerFullName = Globalization.isArabic ? q.FullName_ar : q.FullName;
                                this.CallerInfo = Globalization.isArabic ? q.Info_ar : q.Info;
                                this.CallerProfilePic = q.ProfilePic;

                            }).Error(ex => {
                                Logger.LogException(ex);
                                this.ShowCall(incoming);
                            });
                        });
                    }
                }
                else
                {
                    // For a peer-to-peer call, the From value carries the consult id and the
                    // Twilio call SID, and they are parsed out of it.
                    var from = info["From"];

                    var consultId = string.Empty;
                    var twilioCallSid = string.Empty;

                    try
                    {
                        string CONSULTID = "CONSULTID";
                        string CALLSID = "CALLSID";
                        int consultIdIndex = from.IndexOf(CONSULTID, StringComparison.OrdinalIgnoreCase);
                        int callSidIndex = from.IndexOf(CALLSID, StringComparison.OrdinalIgnoreCase);
                        // For example, a From of "client:CONSULTID42CALLSID7" gives consultId
                        // "42" and twilioCallSid "7". If CALLSID is absent, the length is negative
                        // and Substring throws. The catch logs it, and the lookup below then runs
                        // with an empty call SID.
                        consultId = from.Substring(consultIdIndex + CONSULTID.Length, callSidIndex - (consultIdIndex + CONSULTID.Length));
                        twilioCallSid = from.Substring(callSidIndex + CALLSID.Length);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                    }


                    // The call record is fetched by call SID. If none comes back, the caller
                    // fields keep their current values and the call is still shown.
                    BLL.GetVoIPCallInfo(twilioCallSid).Success(q =>
                    {
                        var callInfo = q.Result;
                        if (callInfo != null)
                        {
                            this.CallerFullName = Globalization.isArabic ? callInfo.CallerName : callInfo.CallerName;
                            this.CallerInfo = Globalization.isArabic ? callInfo.CallerInfo : callInfo.CallerInfo;
                            this.CallerProfilePic = callInfo.CallerProfilePic;
                        }

                        this.ShowCall(incoming);

                    }).Error(ex => {
                        Logger.LogException(ex);
                        this.ShowCall(incoming);
                    });
                }

                // Forwarding happens right after the lookups start, so the second receiver can run
                // before the caller details arrive.
                PhoneDelegate?.CallStartedWithParams(info, incoming, isTaskRouterTask);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void ShowCall(bool incoming)
        {
            try
            {
                this.Present();

                Analytics.Track("Presented VoIP Call UI", new Dictionary<string, object> {
                        { "CallType" , isTaskRouterTask ? "Task Router" : "Peer2Peer" },
                    });

                // An incoming call shows the IncomingCall text and keeps the accept button. An
                // outgoing call shows Connecting and goes straight to the in-call layout.
                tvCallStatus.Text = incoming ? Globalization.LocalizedString("IncomingCall") : Globalization.LocalizedString("Connecting");

                if (!incoming)
                {
                    UpdateCallAcceptedPhoneUI();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void CallConnected()
        {
            PhoneDelegate?.CallConnected();
        }

        /// <summary>
        /// Shows the end text, sets a contact center agent offline after an accepted task router
        /// call, detaches the duration handler and closes the screen. It then forwards the end of
        /// the call.
        /// </summary>
        public void CallEndedWithRecord(CallRecordViewModel record, int errorCode, string errorMessage)
        {
            try
            {
                if (tvCallStatus != null)
                {
                    RunOnUiThread(() =>
                    {
                        tvCallStatus.Text = Globalization.LocalizedString("CallEnded");
                    });
                }

                // The check uses CallWasAccepted, so a call that was only rejected does not change
                // the agent's activity status.
                if (this.CallWasAccepted && this.isTaskRouterTask && VoIPManager.SharedPhone.isCurrentUserContactCenterAgent)
                {
                    BackgroundWorker.InvokeInBackgroundRunnable(() =>
                    {
                        BLL.UpdateWorkerActivityStatus(ActivityStatus.Offline)
                            .Success(q => {
                            })
                            .Error(ex => {
                                Logger.LogException(ex);
                            });
                    });
                }



                // Detaching here stops any later duration change from overwriting the CallEnded
                // text.
                VoIPManager.SharedPhone.PropertyChanged -= UpdateCallDurationLabel;



                // When the other side ends the call, nothing else has scheduled a dismiss, so it
                // is scheduled here with the same delay.
                if (!currentUserHangUp)
                {
                    BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);
                }



                PhoneDelegate?.CallEndedWithRecord(record, errorCode, errorMessage);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Finish is posted to the UI thread because Dismiss is run by the background runner;
        /// OnDestroy then does the cleanup.
        /// </summary>
        public void Dismiss()
        {
            RunOnUiThread(() =>
            {
                this.Finish();
            });
        }

        /// <summary>
        /// Has no body.
        /// </summary>
        public void Minimize()
        {

        }

        /// <summary>
        /// Only passes disposal on to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
