/*
 * Runs a one-to-one OpenTok video call screen. On create it reads the session id, token and
 * call-tracking extras from the intent, styles the controls, starts a one-second timer, then
 * connects the session once camera, microphone and internet permissions are held. Session,
 * publisher and subscriber callbacks then drive the call: connecting publishes the local camera,
 * the first remote stream is subscribed and marks the connection as established, and a dropped or
 * destroyed stream tears everything down. Until that mark the timer counts down a 60-second join
 * window; after it, the timer counts call duration. DisconnectSession is the shared teardown and
 * reports the callStatus its caller set just before it, while Dismiss stops the timer, clears the
 * in-call flag and finishes the activity.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Util;
using Android.Widget;
using Com.Opentok.Android;
using Java.Interop;
using Newtonsoft.Json;
using ServiceStack;
using ServiceStack.Text;
using Log = Android.Util.Log;
using Environment = System.Environment;
using Application = Android.App.Application;
using Debug = System.Diagnostics.Debug;
using File = Java.IO.File;
using Math = System.Math;
using Android.Views;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Media;
using RalroLix.Backend.Service.ServiceModel;
using System.Timers;
using Timer = System.Timers.Timer;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// SingleTop means an intent aimed at an instance already on top of the stack reuses it instead
    /// of stacking a second call screen, and the layout is locked to portrait.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
    public class VideoCallActivity : AppCompatActivity, Session.ISessionListener, PublisherKit.IPublisherListener, SubscriberKit.IVideoListener
    {
        #region Properties

        public string SenderUserId;
        public string ReceiverUserId;
        public int ConsultId;
        /// <summary>
        /// Holds a VideoCallStatus value cast to int. Every teardown path assigns it right before
        /// calling DisconnectSession, so the backend report in TrackVideoCallStatus carries the
        /// reason for that path; it stays 0 until one of them runs.
        /// </summary>
        private int callStatus = 0;
        private const int RC_SETTINGS_SCREEN_PERM = 123;
        private const int RC_VIDEO_APP_PERM = 124;
        /// <summary>
        /// Null until the session is created after permissions are granted, and set back to null in
        /// OnDisconnected; DisconnectSession skips all media cleanup while it is null.
        /// </summary>
        private Session mSession;
        private Publisher mPublisher;
        /// <summary>
        /// Only one remote subscriber is kept; OnStreamReceived ignores further streams while this
        /// is set.
        /// </summary>
        private Subscriber mSubscriber;
        private FrameLayout mPublisherViewContainer;
        private FrameLayout mSubscriberViewContainer;
        /// <summary>
        /// OnCreate sets this to true, so the first press of the reject button takes the hang-up
        /// branch; that branch resets it to false.
        /// </summary>
        public bool CallWasAccepted;
        /// <summary>
        /// Set when the user hangs up through the reject button, so OnDisconnected and the
        /// permission-denial path do not schedule a second Dismiss.
        /// </summary>
        private bool currentUserHangUp;

        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, which is why its handler
        /// posts all view work to the UI thread.
        /// </summary>
        private Timer timer;
        /// <summary>
        /// Join budget of 60 seconds, reduced by one on each tick until a remote stream is
        /// subscribed; when it reaches zero the call ends as no answer.
        /// </summary>
        private TimeSpan ConnectionTimeOutTimer = new TimeSpan(0, 0, 60);
        /// <summary>
        /// Grows by one second per tick once connected, and is sent as the call length to analytics
        /// and to the backend report.
        /// </summary>
        private TimeSpan connectionDuration = new TimeSpan(0, 0, 0);

        private string _callerFullName;
        /// <summary>
        /// The setter posts the text change through RunOnUiThread, so it can be called from any
        /// thread, but tvUserName must already be looked up in OnCreate or the posted action
        /// throws.
        /// </summary>
        public string CallerFullName
        {
            get { return _callerFullName; }
            set
            {
                _callerFullName = value;
                RunOnUiThread(() =>
                {
                    tvUserName.Text = _callerFullName;
                });
            }
        }

        private string _callerInfo;
        /// <summary>
        /// Same pattern as CallerFullName, writing into tvInfo on the UI thread.
        /// </summary>
        public string CallerInfo
        {
            get { return _callerInfo; }
            set
            {
                _callerInfo = value;
                RunOnUiThread(() =>
                {
                    tvInfo.Text = value;
                });
            }
        }

        private string _callerProfilePic;
        /// <summary>
        /// The picture is shown through RemoteImageHelper on the UI thread, with profileempty
        /// passed as the fallback drawable; the image view itself is hidden in OnCreate.
        /// </summary>
        public string CallerProfilePic
        {
            get { return _callerProfilePic; }
            set
            {
                _callerProfilePic = value;
                RunOnUiThread(() =>
                {
                    RemoteImageHelper.Display(this, _callerProfilePic, imgUserProfile, Resource.Drawable.profileempty,
                        null, true, fullscreen: false);
                });
            }
        }

        #region UI Fields

        protected Button btnAccept;
        protected Button btnReject;
        protected Button btnSpeaker;
        protected Button btnMicrophone;
        protected Button btnMinimize;
        protected Button btnCamera;
        protected TextView tvUserName;
        protected TextView tvInfo;
        protected TextView tvCallStatus;
        protected ImageView imgUserProfile;
        protected LinearLayout CallOptionsViewHolder;
        protected LinearLayout CallActionsViewHolder;

        /// <summary>
        /// Icon fonts loaded from assets in OnCreate; each button label is a single glyph character
        /// drawn with one of them.
        /// </summary>
        private Android.Graphics.Typeface icomoonFont;
        private Android.Graphics.Typeface fontAwesomeFont;

        /// <summary>
        /// Read from the intent; only outgoing calls are reported to the backend by
        /// TrackVideoCallStatus.
        /// </summary>
        private bool isOutgoingCall = false;
        /// <summary>
        /// Switches the timer from join countdown to duration counting; set in SubscribeToStream.
        /// </summary>
        private bool connectionEstablished = false;

        #endregion

        #endregion

        #region Constants

        public string SessionId { get; set; }
        public string Token { get; set; }

        private static readonly string TAG = typeof(VideoCallActivity).Name;
        /// <summary>
        /// When true, OnStreamCreated subscribes to this device's own published stream and
        /// OnStreamReceived ignores every remote stream.
        /// </summary>
        private bool SubscribeToSelf = false; // Use this variable to debug the call with your own voice and video
        /// <summary>
        /// Request code used by RequestPermissions and matched in OnRequestPermissionsResult;
        /// results with any other code are only forwarded to the permissions plugin.
        /// </summary>
        public const int REQUEST_ID_MULTIPLE_PERMISSIONS = 2;

        #endregion

        /// <summary>
        /// Wraps the base context with the active locale before Android attaches it, so resources
        /// and localized strings load in the app's chosen language for this screen.
        /// </summary>
        protected override void AttachBaseContext(Context @base)
        {
            var lang = Globalization.ActiveLocaleId;
            var ctx = Globalization.ChangeLang(this, @base, lang);
            base.AttachBaseContext(ctx);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Any exception during setup is logged and swallowed, so the activity stays open with
            // whatever part of the setup finished.
            try
            {
                // The no-title window feature has to be requested before SetContentView, since
                // Android rejects feature requests once content is added.
                RequestWindowFeature(WindowFeatures.NoTitle);
                Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
                SetContentView(Resource.Layout.video_call_activity);
                SupportActionBar.Hide();

                //get parameters 
                SessionId = Intent.GetStringExtra("SessionId");
                Token = Intent.GetStringExtra("Token");
                isOutgoingCall = Intent.GetBooleanExtra("isOutgoingCall", false);
                
                //Outgoing call tracking params
                SenderUserId = Intent.GetStringExtra("SenderUserId");
                ReceiverUserId = Intent.GetStringExtra("ReceiverUserId");
                // Defaults to 0 when the launching intent carries no consult id.
                ConsultId = Intent.GetIntExtra("ConsultId", 0);
                
                mPublisherViewContainer = FindViewById<FrameLayout>(Resource.Id.publisherview);
                mSubscriberViewContainer = FindViewById<FrameLayout>(Resource.Id.subscriberview);

                //Fonts
                icomoonFont = Android.Graphics.Typeface.CreateFromAsset(ApplicationContext.Assets, "icomoon.ttf");
                fontAwesomeFont = Android.Graphics.Typeface.CreateFromAsset(ApplicationContext.Assets, "FontAwesome.ttf");

                //UI References
                btnAccept = FindViewById<Button>(Resource.Id.btnAccept);
                btnReject = FindViewById<Button>(Resource.Id.btnReject);
                btnSpeaker = FindViewById<Button>(Resource.Id.btnSpeaker);
                btnMicrophone = FindViewById<Button>(Resource.Id.btnMicrophone);
                btnMinimize = FindViewById<Button>(Resource.Id.btnMinimize);
                btnCamera = FindViewById<Button>(Resource.Id.btnCamera);
                tvUserName = FindViewById<TextView>(Resource.Id.tvUserName);
                tvInfo = FindViewById<TextView>(Resource.Id.tvInfo);
                tvCallStatus = FindViewById<TextView>(Resource.Id.tvCallStatus);
                imgUserProfile = FindViewById<ImageView>(Resource.Id.imgUserProfile);
                // The profile image stays hidden even though CallerProfilePic still loads into it.
                imgUserProfile.Visibility = ViewStates.Gone;
                CallOptionsViewHolder = FindViewById<LinearLayout>(Resource.Id.CallOptionsViewHolder);
                CallActionsViewHolder = FindViewById<LinearLayout>(Resource.Id.CallActionsViewHolder);


                btnAccept.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);
                btnAccept.SetTextSize(Android.Util.ComplexUnitType.Dip, 35);
                // The glyph is drawn with fontAwesomeFont set just above; the other buttons follow
                // the same pattern with their own font and glyph.
                btnAccept.Text = "\uF095";
                btnAccept.SetBackgroundColor(Color.LimeGreen);

                btnReject.SetTypeface(icomoonFont, TypefaceStyle.Normal);
                btnReject.SetTextSize(Android.Util.ComplexUnitType.Dip, 29);
                btnReject.Text = "\ue902";
                btnReject.SetBackgroundColor(Color.Red);

                btnSpeaker.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);
                btnSpeaker.SetTextSize(Android.Util.ComplexUnitType.Dip, 35);
                btnSpeaker.Text = "\uF028";
                btnSpeaker.SetBackgroundColor(Color.Transparent);
                btnSpeaker.SetTextColor(Color.DimGray);
                // This second call overrides DimGray, so the speaker button starts white, matching
                // routeToSpeaker starting as true.
                btnSpeaker.SetTextColor(Color.White);

                btnMicrophone.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);
                btnMicrophone.SetTextSize(Android.Util.ComplexUnitType.Dip, 35);
                btnMicrophone.Text = "\uF131";
                btnMicrophone.SetBackgroundColor(Color.Transparent);
                // For the microphone, DimGray is used while audio is being published and white
                // while it is muted, the reverse of the camera and speaker buttons.
                btnMicrophone.SetTextColor(Color.DimGray);

                btnMinimize.SetTypeface(icomoonFont, TypefaceStyle.Normal);
                btnMinimize.SetTextSize(Android.Util.ComplexUnitType.Dip, 30);
                btnMinimize.Text = "\ue900";
                btnMinimize.SetBackgroundColor(Color.Transparent);
                btnMinimize.SetTextColor(Color.DimGray);

                btnCamera.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);
                btnCamera.SetTextSize(Android.Util.ComplexUnitType.Dip, 35);
                btnCamera.Text = "\uF03D";
                btnCamera.SetBackgroundColor(Color.Transparent);
                btnCamera.SetTextColor(Color.White);

                tvCallStatus.Text = string.Empty;
                tvCallStatus.SetTextColor(Color.White);

                tvUserName.Text = string.Empty;
                tvUserName.SetTextColor(Color.White);

                tvInfo.Text = string.Empty;
                tvInfo.SetTextColor(Color.White);

                
                // Hidden here, but ShowCall below makes the options visible again straight away
                // through UpdateCallAcceptedPhoneUI.
                CallOptionsViewHolder.Visibility = ViewStates.Invisible;
                // Going through the properties clears the caller fields and posts matching empty
                // updates to the views.
                CallerFullName = "";
                CallerInfo = "";
                CallerProfilePic = "";

                //Automatically accept the call from the BE.
                CallWasAccepted = true;

                //Save that we are currently in a call (used for the very rare case that we receieve another call while being on call)
                VideoCallManager.IsUserInVideoCall = true;
                
                // The argument is not read by ShowCall; it sets the waiting text and moves
                // straight to the accepted layout.
                ShowCall(false);

                // The timer starts before permissions are settled, so time spent on the permission
                // dialog counts against the 60-second join window.
                timer = new Timer();
                timer.Interval = 1000;
                timer.Elapsed += Timer_Elapsed;
                timer.Start();

                // Either connects right away when all permissions are held, or asks for them and
                // connects later in OnRequestPermissionsResult.
                RequestPermissions();

                btnMinimize.Visibility = ViewStates.Gone;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Each tick runs one of three branches. Once connected it adds a second and shows mm:ss
        /// from the Minutes and Seconds parts, so 75 s shows 01:15 and the hours part is dropped.
        /// While waiting with budget left, at 60, 56, 52 and so on it resets the waiting text, and
        /// on the three ticks in between it appends " .", then takes off a second. After 60 waiting
        /// ticks the budget is 0, so the next tick ends the call as no answer.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Elapsed arrives off the UI thread, and every branch below touches views.
                RunOnUiThread(() =>
                {
                    try
                    {
                        //If connection was established
                        if (connectionEstablished)
                        {
                            connectionDuration = connectionDuration.Add(TimeSpan.FromSeconds(1));
                            tvCallStatus.Text = string.Format("{0:D2}:{1:D2}", connectionDuration.Minutes,
                                connectionDuration.Seconds);
                        }
                        else if (ConnectionTimeOutTimer.TotalSeconds <= 0)
                        {
                            //If timer ended and no connection was established hang up the
                            timer?.Stop();
                            tvCallStatus.Text = Globalization.LocalizedString("VideoCallJoinTimeoutEnded");
                            callStatus = (int) VideoCallStatus.NoAnswer;
                            // Stopping the timer first keeps this branch from firing again;
                            // DisconnectSession is scheduled through BackgroundWorker with a delay
                            // of 1500, and it then reports NoAnswer with a duration of 0.
                            BackgroundWorker.InvokeInBackgroundRunnable(DisconnectSession, 1500);
                        }
                        else
                        {
                            if (ConnectionTimeOutTimer.TotalSeconds % 4 == 0)
                            {
                                tvCallStatus.Text = Globalization.LocalizedString("VideoCallWaitingJoin");
                            }
                            else
                            {
                                tvCallStatus.Text += " .";
                            }

                            ConnectionTimeOutTimer = ConnectionTimeOutTimer.Subtract(TimeSpan.FromSeconds(1));
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        
        #region OnClicks

        /// <summary>
        /// Export publishes the method to the Java side under this name, which is how onClick
        /// handlers declared by name reach managed code.
        /// </summary>
        [Export("BtnMinimize_Clicked")]
        public void BtnMinimize_Clicked(View sender)
        {
            // Back handling finishes the activity, and OnPause then sees IsFinishing and
            // disconnects the session.
            OnBackPressed();
        }

        private bool showFrontCamera = true;

        [Export("btnPublisherView_Clicked")]
        public void btnPublisherView_Clicked(View sender)
        {
            try
            {
                // Switching cameras is ignored until a publisher exists and while its video is
                // turned off.
                if (mPublisher == null) return;
                if (!mPublisher.PublishVideo) return;
                showFrontCamera = !showFrontCamera;
                mPublisher.CycleCamera();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        [Export("BtnMicrophone_Clicked")]
        public void BtnMicrophone_Clicked(View sender)
        {
            try
            {
                // Does nothing before OnConnected has created the publisher.
                if (this.mPublisher == null)
                    return;

                if (!mPublisher.PublishAudio)
                {
                    btnMicrophone.SetTextColor(Color.DimGray);
                    mPublisher.PublishAudio = true;
                }
                else
                {
                    btnMicrophone.SetTextColor(Color.White);
                    mPublisher.PublishAudio = false;
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        [Export("BtnCamera_Clicked")]
        public void BtnCamera_Clicked(View sender)
        {
            try
            {
                if (this.mPublisher == null) return;

                // Toggles outgoing video; white means video is being sent and DimGray means it is
                // off.
                if (mPublisher.PublishVideo)
                {
                    btnCamera.SetTextColor(Color.DimGray);
                    mPublisher.PublishVideo = false;
                }
                else
                {
                    btnCamera.SetTextColor(Color.White);
                    mPublisher.PublishVideo = true;
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        private bool routeToSpeaker = true;

        [Export("BtnSpeaker_Clicked")]
        public void BtnSpeaker_Clicked(View sender)
        {
            try
            {
                // Starts from true, so the first click routes audio to the earpiece and turns the
                // button DimGray.
                routeToSpeaker = !routeToSpeaker;
                ChangeRouteToSpeaker(routeToSpeaker);

                if (routeToSpeaker)
                    btnSpeaker.SetTextColor(Color.White);
                else
                    btnSpeaker.SetTextColor(Color.DimGray);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        private void ChangeRouteToSpeaker(bool speaker)
        {
            try
            {
                var audioManager = (AudioManager) ApplicationContext.GetSystemService(Context.AudioService);
                // The audio mode is put into InCall before the speakerphone flag is set.
                audioManager.Mode = Mode.InCall;
                audioManager.SpeakerphoneOn = speaker;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        [Export("BtnReject_Clicked")]
        public void BtnReject_Clicked(View sender)
        {
            try
            {
                // The status is set before DisconnectSession so the report records that this user
                // ended the call.
                callStatus = (int) VideoCallStatus.DisconnectedByCaller;
                DisconnectSession();

                if (CallWasAccepted)
                {
                    Analytics.Track("Hanged Up Video Call", new Dictionary<string, object>
                    {

                    });
                    // Set before the session's disconnect callback can run, so OnDisconnected does
                    // not schedule a second Dismiss alongside the one below.
                    currentUserHangUp = true;
                    if (tvCallStatus != null)
                    {
                        RunOnUiThread(() =>
                        {
                            tvCallStatus.Text = Globalization.LocalizedString("VideoCallEnded");
                        });
                    }

                    BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);
                    // Reset so a further press takes the reject branch, which only records
                    // analytics.
                    CallWasAccepted = false;
                }
                else
                {
                    Analytics.Track("Rejected Video Call", new Dictionary<string, object>
                    {

                    });
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        [Export("BtnAccept_Clicked")]
        public void BtnAccept_Clicked(View sender)
        {
            try
            {
                Analytics.Track("Accepted Video Call", new Dictionary<string, object>
                {

                });
                // Only marks the call as accepted and reveals the in-call options; it does not
                // touch the session.
                CallWasAccepted = true;

                UpdateCallAcceptedPhoneUI();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        #endregion

        /// <summary>
        /// Touches views directly, so it must be called on the UI thread.
        /// </summary>
        public void UpdateCallAcceptedPhoneUI()
        {
            btnAccept.Visibility = ViewStates.Gone;
            CallOptionsViewHolder.Visibility = ViewStates.Visible;
        }

        public void Present()
        {

        }


        /// <summary>
        /// Records that the call screen was shown, sets the waiting text and skips the accept step
        /// by showing the in-call options at once.
        /// </summary>
        public void ShowCall(bool incoming)
        {
            try
            {
                Present();
                Analytics.Track("Presented Video Call UI", new Dictionary<string, object>
                {

                });
                tvCallStatus.Text = Globalization.LocalizedString("VideoCallWaitingJoin");

                UpdateCallAcceptedPhoneUI();


            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// May be invoked from BackgroundWorker, so Finish is posted to the UI thread. The timer is
        /// stopped first so no tick writes to views of a finishing activity, and the in-call flag
        /// is cleared for VideoCallManager.
        /// </summary>
        public void Dismiss()
        {
            timer?.Stop();
            VideoCallManager.IsUserInVideoCall = false;
            RunOnUiThread(() =>
            {
                Finish();
            });
        }

        protected override void OnStart()
        {
            Log.Debug(TAG, "onStart");
            base.OnStart();
        }

        protected override void OnRestart()
        {
            Log.Debug(TAG, "onRestart");
            base.OnRestart();
        }

        protected override void OnResume()
        {
            Log.Debug(TAG, "onResume");
            base.OnResume();

            // In-app notifications for video and voice calls are turned off while this screen is
            // visible; they are only cleared again in OnDestroy.
            ApplicationHelper.DisableInAppNotificationFor("VideoCall");
            ApplicationHelper.DisableInAppNotificationFor("VoiceCall");

            // Before permissions are granted no session exists, so there is nothing to resume.
            if (mSession == null)
            {
                return;
            }
            mSession.OnResume();
        }

        protected override void OnPause()
        {
            Log.Debug(TAG, "onPause");
            base.OnPause();
            if (mSession == null)
            {
                return;
            }

            try
            {
                // Pausing the session is logged on failure so the finishing check below still
                // runs.
                mSession.OnPause();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }

            // When the activity is closing, the session is torn down here with a connection-error
            // status, ahead of OnDestroy.
            if (IsFinishing)
            {
                callStatus = (int) VideoCallStatus.DisconnectedByConnectionError;
                DisconnectSession();
            }
        }

        protected override void OnStop()
        {
            Log.Debug(TAG, "OnStop");
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            Log.Debug(TAG, "onDestroy");
            // Restores the in-app notifications suppressed in OnResume.
            ApplicationHelper.ClearDisabledInAppNotifications("VideoCall");
            ApplicationHelper.ClearDisabledInAppNotifications("VoiceCall");
            // DisconnectSession runs again here; because TrackVideoCallStatus reports only once, a
            // status set by an earlier teardown is the one that reaches the backend.
            callStatus = (int) VideoCallStatus.DisconnectedByConnectionError;
            DisconnectSession();
            base.OnDestroy();
        }

#region Video Functions

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions,
            Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            try
            {
                // Results are copied as ints; when grantResults is empty, the list stays empty and
                // the denial branch below is not taken.
                var resultList = new List<int>();
                if (grantResults != null && grantResults.Count() > 0)
                {
                    resultList = grantResults.Cast<int>().ToList();
                }

                // Results are forwarded to the Plugin.Permissions implementation for every request
                // code, not just this activity's.
                Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions,
                    grantResults);
                // Only this activity's request counts; a single denied permission sends the whole
                // request to the denial branch.
                if (requestCode == REQUEST_ID_MULTIPLE_PERMISSIONS && permissions.Length != 0 && grantResults.Length != 0)
                {
                    if (resultList.Count > 0 && resultList.Any(res => res == (int)Permission.Denied))
                    {
                        // Toasts are shown only for a denied microphone or camera permission; a
                        // denied internet permission produces no toast.
                        for (int i = 0; i < permissions.Length; i++)
                        {
                            string permission = permissions[i];
                            if (permission == Android.Manifest.Permission.RecordAudio &&
                                grantResults[i] == Android.Content.PM.Permission.Denied)
                            {
                                Toast.MakeText(this,
                                        Globalization.LocalizedString("MicrophonePermissionsNeeded"),
                                        ToastLength.Long)
                                    .Show();
                            }
                            else if (permission == Android.Manifest.Permission.Camera &&
                                     grantResults[i] == Android.Content.PM.Permission.Denied)
                            {
                                Toast.MakeText(this, Globalization.LocalizedString("CameraPermissionsNeeded"),
                                        ToastLength.Long)
                                    .Show();
                            }
                        }

                        // With a session, disconnecting leads to OnDisconnected, which dismisses;
                        // without one, Dismiss is scheduled here unless the user already hung up.
                        if (mSession != null)
                        {
                            mSession.Disconnect();
                        }
                        else if (!currentUserHangUp)
                        {
                            BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);
                        }
                    }
                    else
                    {
                        Log.Debug(TAG, "onPermissionsGranted:" + requestCode + ":" + permissions.Count().ToString());
                        //Initialize the session here

                        mSession = new Session(this, VideoCallManager.Instance.ApiKey, SessionId);
                        // The listener is registered before Connect so the connect result arrives
                        // in OnConnected of this activity.
                        mSession.SetSessionListener(this);
                        mSession.Connect(Token);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }


        //permissions related
        private void RequestPermissions()
        {
            // Connects at once only when all three permissions are held; otherwise all three are
            // requested together, and the session is created in OnRequestPermissionsResult.
            string[] perms = {Android.Manifest.Permission.Internet, Android.Manifest.Permission.Camera, Android.Manifest.Permission.RecordAudio};

            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.Internet) == Permission.Granted &&
                ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.Camera) == Permission.Granted &&
                ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.RecordAudio) == Permission.Granted)
            {
                //Init the session here!
                mSession = new Session(this, VideoCallManager.Instance.ApiKey, SessionId);
                mSession.SetSessionListener(this);
                mSession.Connect(Token);
            }
            else
            {
                ActivityCompat.RequestPermissions(this, perms, REQUEST_ID_MULTIPLE_PERMISSIONS);
            }
        }

        // SessionListener methods

        public void OnConnected(Session session)
        {
            try
            {
                // Creates the local publisher, makes its video fill the view, adds the view to the
                // publisher container and then publishes it into the session.
                Log.Debug(TAG, "onConnected: Connected to session " + session.SessionId);
                // initialize Publisher and set this object to listen to Publisher events
                mPublisher = new Publisher(this, "publisher");
                mPublisher.SetPublisherListener(this);
                mPublisher.SetStyle("STYLE_VIDEO_SCALE",
                    "STYLE_VIDEO_FILL");
                
                // set publisher video style to fill view
                mPublisherViewContainer.AddView(
                    mPublisher.View); // add the publisher view to the layout            
                mSession.Publish(mPublisher);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void OnDisconnected(Session session)
        {
            try
            {
                Log.Debug(TAG, "onDisconnected: disconnected from session " + session.SessionId);
                // Cleared here so later DisconnectSession calls skip media cleanup and return
                // after analytics and stopping the timer.
                mSession = null;

                //Dismiss the activity only if the current user did not hung up, since when the call ended
                //from the current user the Dismiss is called so we need to prevent redundent call to Dismiss2
                if (!currentUserHangUp)
                    BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void OnError(Session session, OpentokError opentokError)
        {
            try
            {
                Log.Debug(TAG,
                    "onError: Error (" + opentokError.Message + ") in session " + session.SessionId);
                // The session error is shown as a generic message, recorded in analytics, then
                // thrown and caught in this method, so the throw only passes a formatted message
                // to Logger.LogException.
                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long)
                    .Show();

                Analytics.Track("Video Call Error", new Dictionary<string, object>
                {
                    {"Source", "Session.OnError"},
                    {"ErrorMessage", opentokError?.Message},
                    {"ErrorDomain", opentokError?.ErrorDomain}
                });

                if (opentokError != null)
                {
                    throw new Exception("Video Error : Message='{0}', ErrorDomain='{1}'".Fmt(opentokError.Message,
                        opentokError.ErrorDomain));
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }

            // Finishing leads to OnPause with IsFinishing set, which disconnects with a
            // connection-error status.
            Finish();
        }

        public void OnStreamReceived(Session session, Com.Opentok.Android.Stream stream)
        {
            try
            {
                Log.Debug(TAG, "onStreamReceived: New stream " + stream.StreamId + " in session " + session.SessionId);
                //if self subscription is enabled then we must not process any received stream
                if (SubscribeToSelf)
                {
                    return; // Do not subscribe from self publishing
                }

                // Only the first remote stream is subscribed; later streams are ignored while a
                // subscriber exists.
                if (mSubscriber != null)
                {
                    return;
                }

                SubscribeToStream(stream);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void OnStreamDropped(Session session, Com.Opentok.Android.Stream stream)
        {
            try
            {
                Log.Debug(TAG,
                    "onStreamDropped: Stream " + stream.StreamId + " dropped from session " + session.SessionId);
                if (SubscribeToSelf)
                {
                    return; // Do not subscribe from self publishing
                }

                if (mSubscriber == null) return;
                // Only a drop of the stream this screen is subscribed to ends the call; drops of
                // any other stream are ignored.
                if (mSubscriber.Stream.Equals(stream))
                {
                    mSubscriberViewContainer.RemoveView(mSubscriber.View);
                    mSubscriber.Destroy();
                    // The subscriber is cleared before DisconnectSession so that method skips
                    // unsubscribing a stream that is already gone.
                    mSubscriber = null;
                    callStatus = (int) VideoCallStatus.DisconnectedByConnectionError;
                    DisconnectSession();
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        
        public void OnStreamCreated(PublisherKit publisherKit, Com.Opentok.Android.Stream stream)
        {
            try
            {
                Log.Debug(TAG,
                    "onStreamCreated: Own stream " + stream.StreamId + " created");
                // The device's own stream is only subscribed in self-test mode.
                if (!SubscribeToSelf) return;

                SubscribeToStream(stream);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void OnStreamDestroyed(PublisherKit publisherKit, Com.Opentok.Android.Stream stream)
        {
            Log.Debug(TAG,
                "onStreamDestroyed: Own stream " + stream.StreamId + " destroyed");
            try
            {
                // Runs on the UI thread because DisconnectSession writes to views. Unlike
                // OnDisconnected, Dismiss is scheduled here whether or not the user hung up.
                RunOnUiThread(() =>
                {
                    try
                    {
                        callStatus = (int) VideoCallStatus.DisconnectedByConnectionError;
                        DisconnectSession();

                        BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);
                    }
                    catch (Exception e)
                    {
                        Logger.LogException(e);
                    }
                });
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void OnError(PublisherKit publisherKit, OpentokError opentokError)
        {
            try
            {
                // Same handling as the session error: a toast, analytics, a logged exception, then
                // Finish.
                Log.Debug(TAG, "onError: Error (" + opentokError.Message + ") in publisher");
                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long).Show();

                Analytics.Track("Video Call Error", new Dictionary<string, object>
                {
                    {"Source", "Publisher.OnError"},
                    {"ErrorMessage", opentokError?.Message},
                    {"ErrorDomain", opentokError?.ErrorDomain}
                });

                if (opentokError != null)
                {
                    throw new Exception("Video Error : Message='{0}', ErrorDomain='{1}'".Fmt(opentokError.Message,
                        opentokError.ErrorDomain));
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }

            Finish();
        }


        #endregion

        /* SubscriberListener methods */

        public void OnVideoDataReceived(SubscriberKit subscriberKit)
        {
            try
            {
                // The subscriber view is added only once video data arrives, not when the
                // subscription is made.
                mSubscriber.SetStyle("STYLE_VIDEO_SCALE",
                    "STYLE_VIDEO_FILL");
                mSubscriberViewContainer.AddView(mSubscriber.View);
                
                // On SDK levels above 26, the publisher view is removed and added back, which puts
                // it last again among its container's children.
                if ((int)Android.OS.Build.VERSION.SdkInt > 26)
                {
                    if (mPublisher != null && mPublisher.View != null)
                    {
                        mPublisherViewContainer.RemoveView(mPublisher.View);
                        mPublisherViewContainer.AddView(mPublisher.View);
                    }    
                }
                
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// These four video listener members are empty, so remote video being disabled or
        /// re-enabled changes nothing on this screen.
        /// </summary>
        public void OnVideoDisabled(SubscriberKit subscriberKit, string s)
        {
        }

        public void OnVideoEnabled(SubscriberKit subscriberKit, string s)
        {
        }

        public void OnVideoDisableWarning(SubscriberKit subscriberKit)
        {
        }

        public void OnVideoDisableWarningLifted(SubscriberKit subscriberKit)
        {
        }


#region Utility Methods

        private void SubscribeToStream(Com.Opentok.Android.Stream stream)
        {
            try
            {
                // Needs mSession to exist; it is only reached from stream callbacks of a connected
                // session.
                mSubscriber = new Subscriber(this, stream);
                mSubscriber.SetVideoListener(this);
                mSession.Subscribe(mSubscriber);
                // Set as soon as Subscribe returns, before any video arrives, which moves the
                // timer to counting duration; if Subscribe throws, the flag stays false and the
                // join countdown continues.
                connectionEstablished = true;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }


        private void DisconnectSession()
        {
            try
            {
                // The analytics event is sent on every call, including repeat calls where the
                // session is already gone.
                Analytics.Track("Video Call Ended", new Dictionary<string, object>
                {
                    {"Duration-Seconds", connectionDuration.TotalSeconds}
                });

                tvCallStatus.Text = Globalization.LocalizedString("VideoCallEnded");

                timer?.Stop();

                // With no session, for example before permissions or after OnDisconnected, only
                // the status text and timer are updated.
                if (mSession == null)
                {
                    return;
                }

                if (mSubscriber != null)
                {
                    // Each view is removed from its container before its owner is destroyed, and
                    // the subscriber is unsubscribed before the session is disconnected.
                    mSubscriberViewContainer.RemoveView(mSubscriber.View);
                    mSession.Unsubscribe(mSubscriber);
                    mSubscriber.Destroy();
                    mSubscriber = null;
                }

                if (mPublisher != null)
                {
                    mPublisherViewContainer.RemoveView(mPublisher.View);
                    mPublisher.Destroy();
                    mPublisher = null;
                }

                // Cleared here only when a session existed; Dismiss clears it on the other paths.
                VideoCallManager.IsUserInVideoCall = false;
                mSession.Disconnect();


                // Runs after Disconnect, so the report uses the final duration; the timer was
                // stopped above, so the value no longer changes.
                TrackVideoCallStatus();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// One-shot guard so repeat teardowns, for example from OnPause and then OnDestroy, send at
        /// most one backend report.
        /// </summary>
        private bool videoCallTrackLogged = false;
        private void TrackVideoCallStatus()
        {
            try
            {
                // Only outgoing calls are reported. For example, an outgoing call connected for 75
                // seconds and then hung up sends status DisconnectedByCaller with a duration of
                // 75. The progress HUD is dismissed on both success and error.
                if (!videoCallTrackLogged && isOutgoingCall)
                {
                    videoCallTrackLogged = true;
                    
                    ProgressHud.Show(this);
                    BLL.TrackVideoCallInfo(SessionId, SenderUserId, ReceiverUserId, ConsultId, callStatus, connectionDuration.TotalSeconds)
                        .Success(() =>
                        {
                            ProgressHud.Dismiss();
                        })
                        .Error(err =>
                        {
                            Logger.LogException(err);
                            ProgressHud.Dismiss();
                        });
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        #endregion
    }


}
