/*
 * Keeps one lazily created TwilioPhone, checks and requests Android runtime permissions before
 * initializing it, and overlays draggable floating buttons on activities while a call is active.
 * CreateNewFloatingButton first compares each button kind's flag with the button actually tracked
 * in addedActionButtonsList and resets stale entries. It then adds a new tagged button on the UI
 * thread only when the phone has a delegate and an active call, and no button of that kind is
 * flagged. Clicking a button reopens VoiceCallActivity, and a long press arms dragging until the
 * finger lifts. Initialization runs only when the needed permissions are already granted;
 * otherwise the permissions are requested and initialization does not run in that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Support.Design.Widget;
using Android.Content;
using Android.Widget;
using Android.Support.V4.Content;
using Android.Support.V4.App;
using Android.Content.PM;
using Android.Content.Res;
using RalroLix.Mobile.Foundation;
using Xamarin;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// Event arguments that carry a loose dictionary of named parameters with values of any type.
    /// </summary>
    public class TwilioCallEventArgs : EventArgs
    {
        public IDictionary<string, object> Params { get; set; }
    }

    /// <summary>
    /// Plain data holder for one call-log entry; nothing in this class fills or reads it.
    /// </summary>
    public class CallRecordViewModel
    {
        public bool Incoming { get; set; }
        public bool Missed { get; set; }
        public TimeSpan Duration { get; set; }
        public DateTime StartTime { get; set; }
        public string Number { get; set; }
    }


    /// <summary>
    /// This is class to handle the voice calls
    /// </summary>
    public static class VoIPManager
    {

        /// <summary>
        /// This is a boolean to determine when to show particular call as incoming call
        /// </summary>
        public static bool isContactCenterAgent;

        // To determine whether we are in the retrail mode
        public static bool InRetrialMode = false;

        /// <summary>
        /// This is Twillio Object for Voice calling features
        /// </summary>
        private static TwilioPhone _SharedPhone;

        /// <summary>
        /// Backing flag for IsUserInVoiceCall; the getter can still report a call when this is
        /// false.
        /// </summary>
        private static bool _isUserInVoiceCall = false;

        // List for the floating calling buttons. well, there is usually one floating button but just in case it is needed in the future 
        public static List<FloatingActionButton> addedActionButtonsList = new List<FloatingActionButton>();

        // Some tags to help retrieve the floating buttons from the list
        private const string consultationFABButtonTag = "ConsultationFABButton"; 
        /// <summary>
        /// Buttons are found by comparing Convert.ToString(Tag) with these tags, so each created
        /// button's Tag must be set to one of them.
        /// </summary>
        private const string fabButtonTag = "FABButton";

        // Determines whether there is a floating button in the list or not
        public static bool hasFloatingButton = false;
        /// <summary>
        /// Set to true only inside the UI-thread action after a button is added; cleared by a click
        /// or by the reconciliation at the start of CreateNewFloatingButton.
        /// </summary>
        public static bool hasConsultationFloatingButton = false;

        /// <summary>
        /// Result of looking up the first tracked button with a given tag: none found, found and
        /// IsShown, or found but not shown.
        /// </summary>
        enum FloatingButtonVisiblityStatus
        {
            NotExists,
            Visible,
            NotVisible
        }

        // to determine if the new floating button is from the main calling or from the consultation
        static bool fromConsultation = false;

        /// <summary>
        /// Returns true when the flag is set; otherwise returns true if any tracked button reports
        /// IsShown. Example: flag false and one shown button in the list gives true, while an empty
        /// list gives false.
        /// </summary>
        public static bool IsUserInVoiceCall { 
            get {
                if (!_isUserInVoiceCall)
                {
                    return addedActionButtonsList.Any(fabCalling => fabCalling.IsShown);
                }

                return true;

            }
            // Only changes the backing flag, so setting false can still read back true while a
            // tracked button is shown.
            set
            {
                _isUserInVoiceCall = value;

            }
        }

        /// <summary>
        /// Created on first access and reused afterwards, so every method in this class works on
        /// the same phone instance.
        /// </summary>
        public static TwilioPhone SharedPhone
        {
            get
            {
                if (_SharedPhone == null)
                {
                    _SharedPhone = new TwilioPhone();
                }
                return _SharedPhone;
            }
        }

        // This is to handle adding a new floating button
        public static void CreateNewFloatingButton(Activity context, bool isFromConsultation = false)
        {
            try
            {
                // Stored in shared state because the click handler reads it; the most recent call,
                // not the clicked button's tag, decides which flag a later click clears.
                fromConsultation = isFromConsultation;

                // First, we need to determine whether the floating button exists in the list or not
                FloatingButtonVisiblityStatus consultationFloatingButtonVisibilityStatus = FloatingButtonVisiblityStatus.NotExists;
                FloatingButtonVisiblityStatus mainCallFloatingButtonVisibilityStatus = FloatingButtonVisiblityStatus.NotExists;

                // The next step is to set the visibility status of the floating button that is comming from the main calling or from the consultation
                if (isFromConsultation)
                {
                    // Visible or NotVisible comes from the first button with the consultation tag;
                    // NotExists when the list holds none.
                    consultationFloatingButtonVisibilityStatus = addedActionButtonsList.Any(fabCalling => Convert.ToString(fabCalling.Tag) == consultationFABButtonTag) ? (addedActionButtonsList.First(fabCalling => Convert.ToString(fabCalling.Tag) == consultationFABButtonTag).IsShown ? FloatingButtonVisiblityStatus.Visible : FloatingButtonVisiblityStatus.NotVisible) : FloatingButtonVisiblityStatus.NotExists;

                    // The flag claims a button but the tracked one is no longer shown: hide every
                    // match, drop the first from the list and clear the flag so a new button can
                    // be created below.
                    if (hasConsultationFloatingButton && consultationFloatingButtonVisibilityStatus == FloatingButtonVisiblityStatus.NotVisible)
                    {
                        hasConsultationFloatingButton = false;
                        // Remove it from the main parent view
                        foreach (var fabCalling in addedActionButtonsList.Where(fabCalling => Convert.ToString(fabCalling.Tag) == consultationFABButtonTag))
                        {
                            fabCalling.Visibility = ViewStates.Gone;
                        }
                        addedActionButtonsList.Remove(addedActionButtonsList.First(fabCalling => Convert.ToString(fabCalling.Tag) == consultationFABButtonTag));
                    }
                    else if (hasConsultationFloatingButton && consultationFloatingButtonVisibilityStatus == FloatingButtonVisiblityStatus.NotExists)
                    {
                        // The flag claims a button but none is tracked; the loop matches nothing,
                        // so in effect only the flag is reset.
                        hasConsultationFloatingButton = false;
                        // Remove it from the main parent view
                        foreach (var fabCalling in addedActionButtonsList.Where(fabCalling => Convert.ToString(fabCalling.Tag) == consultationFABButtonTag))
                        {
                            fabCalling.Visibility = ViewStates.Gone;
                        }
                    }
                }
                else
                {
                    // Same lookup and reconciliation as the consultation branch, applied to the
                    // main-call tag and hasFloatingButton.
                    mainCallFloatingButtonVisibilityStatus = addedActionButtonsList.Any(fabCalling => Convert.ToString(fabCalling.Tag) == fabButtonTag) ? (addedActionButtonsList.First(fabCalling => Convert.ToString(fabCalling.Tag) == fabButtonTag).IsShown ? FloatingButtonVisiblityStatus.Visible : FloatingButtonVisiblityStatus.NotVisible) : FloatingButtonVisiblityStatus.NotExists;
                    if (hasFloatingButton && mainCallFloatingButtonVisibilityStatus == FloatingButtonVisiblityStatus.NotVisible)
                    {
                        hasFloatingButton = false;
                        // Remove it from the main parent view
                        foreach (var fabCalling in addedActionButtonsList.Where(fabCalling => Convert.ToString(fabCalling.Tag) == fabButtonTag))
                        {
                            fabCalling.Visibility = ViewStates.Gone;
                        }
                        addedActionButtonsList.Remove(addedActionButtonsList.First(fabCalling => Convert.ToString(fabCalling.Tag) == fabButtonTag));
                    }
                    else if (hasFloatingButton && mainCallFloatingButtonVisibilityStatus == FloatingButtonVisiblityStatus.NotExists)
                    {

                        hasFloatingButton = false;
                        // Remove it from the main parent view
                        foreach (var fabCalling in addedActionButtonsList.Where(fabCalling => Convert.ToString(fabCalling.Tag) == fabButtonTag))
                        {
                            fabCalling.Visibility = ViewStates.Gone;
                        }
                    }
                }


                // Stop creating a new floating button if permission request does not granted
                // Also stop before creating a new floating button if there is an existing one already
                if (SharedPhone.Delegate == null || !SharedPhone.HasActiveCall || (!isFromConsultation && hasFloatingButton) || (isFromConsultation && hasConsultationFloatingButton))
                {
                    // With no active call, buttons of both kinds are hidden and the list is
                    // emptied; the has-button flags are left as they are, to be reset by the
                    // reconciliation of a later call.
                    if (!SharedPhone.HasActiveCall)
                    {

                        foreach (var fabCalling in addedActionButtonsList)
                        {
                            fabCalling.Visibility = ViewStates.Gone;
                        }
                        addedActionButtonsList.Clear();
                    }

                    // Nothing is created when the phone has no delegate, has no active call, or a
                    // button of the requested kind is already flagged.
                    return;
                }

                // Views must be built and attached on the UI thread; the flag is set inside this
                // action, only after the button has been added.
                context.RunOnUiThread(() =>
                {

                    // The button is sized to its own content and placed at the bottom end of the
                    // activity's content area.
                    LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                    FloatingActionButton fabButton = new FloatingActionButton(context);

                    if (isFromConsultation)
                    {
                        fabButton.Tag = consultationFABButtonTag;
                    }
                    else
                    {
                        fabButton.Tag = fabButtonTag;

                    }

                    layoutParams.Gravity = GravityFlags.Bottom | GravityFlags.End;
                    // The background tint comes from the call_green colour resource.
                    fabButton.BackgroundTintList = ColorStateList.ValueOf(context.Resources.GetColor(Resource.Color.call_green));
                    fabButton.SetImageResource(17301648);
                    var layoutParameters = new CoordinatorLayout.LayoutParams(layoutParams) { AnchorGravity = Convert.ToInt32(GravityFlags.Bottom) | (int)GravityFlags.End };
                    fabButton.LayoutParameters = layoutParams;

                    // adjust the floating button position
                    fabButton.SetX(fabButton.GetX() - 20);
                    fabButton.SetY(fabButton.GetY() + 20);

                    // Removing before adding keeps exactly one subscription of each handler on the
                    // button.
                    fabButton.Click -= OnFloatingActionButtonClick;
                    fabButton.Click += OnFloatingActionButtonClick;
                    fabButton.LongClick -= OnFloatingActionButtonLongClick;
                    fabButton.LongClick += OnFloatingActionButtonLongClick;

                    // AddContentView lays the button over the activity's existing content; keeping
                    // it in the list lets later calls hide or remove it.
                    context.AddContentView(fabButton, layoutParams);
                    addedActionButtonsList.Add(fabButton);


                    // Update the floating button status
                    if (isFromConsultation)
                    {
                        hasConsultationFloatingButton = true;
                    }
                    else
                    {
                        hasFloatingButton = true;
                    }

                    return;
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// A long press attaches the touch handler that drags the button; that handler detaches
        /// itself on release, so each drag needs a new long press.
        /// </summary>
        static void OnFloatingActionButtonLongClick(object sender, View.LongClickEventArgs e)
        {
            var floatingButton = (View)sender;
            floatingButton.Touch -= OnTouchFloatingActionButton;
            floatingButton.Touch += OnTouchFloatingActionButton;
        }


        // To handle returning to the calling after click on the floating button
        static void OnFloatingActionButtonClick(object sender, EventArgs e)
        {
            // The navigation below runs in the animation's completion callback, after the button
            // has animated out.
            FloatingActionButton fab = (FloatingActionButton)sender;
            AnimationHelper.AnimateOut(fab, () =>
            {
                // Without a delegate there is no call screen to return to, so the click does
                // nothing beyond the animation.
                if (SharedPhone.Delegate == null)
                    return;

                // The delegate is cast directly, so it must be a VoiceCallActivity or the cast
                // throws.
                VoiceCallActivity voiceCallActivity = ((VoiceCallActivity)SharedPhone.Delegate);
                // A call that has not been accepted does not reopen the call screen.
                if (!voiceCallActivity.CallWasAccepted)
                    return;


                // Clearing the flag lets the next CreateNewFloatingButton create a fresh button;
                // this button stays in the list until reconciliation sees that it is no longer
                // shown.
                if (fromConsultation)
                {
                    hasConsultationFloatingButton = false;
                }
                else
                {
                    hasFloatingButton = false;

                }

                // ClearTop with SingleTop brings an existing VoiceCallActivity in the task to the
                // front instead of stacking a new copy, and the IsCallResumed extra tells it the
                // call is being resumed.
                var intent = new Intent(fab.Context, typeof(VoiceCallActivity));
                intent.AddFlags(ActivityFlags.ClearTop);
                intent.AddFlags(ActivityFlags.SingleTop);
                intent.PutExtra("IsCallResumed", true);
                fab.Context.StartActivity(intent);
                return;
            });
        }


        static void OnTouchFloatingActionButton(object sender, View.TouchEventArgs e)
        {
            var fab = (FloatingActionButton)sender;
            switch (e.Event.ActionMasked)
            {
                case MotionEventActions.Move:
                    // RawX and RawY are screen coordinates; the button is centred on the finger
                    // horizontally and kept above it by its height plus 80 pixels.
                    fab.SetX(e.Event.RawX - fab.Width / 2);
                    fab.SetY(e.Event.RawY - fab.Height - 80);
                    break;
                case MotionEventActions.Up:
                    // Releasing the finger ends the drag by detaching this handler.
                    fab.Touch -= OnTouchFloatingActionButton;
                    AnimationHelper.AnimateUp(fab);
                    break;
            }
        }


        /// <summary>
        /// Marks retrial mode before anything else; when permissions are missing they are only
        /// requested, and the callback is not invoked here.
        /// </summary>
        public static void ReInitializeTwilioInstance(Activity context, Action<bool> callback)
        {
            try
            {
                InRetrialMode = true;
                // Called without isFromHomeScreen, so only the audio permission decides whether
                // initialization proceeds.
                if (!CheckPermissionForMicrophoneAndLocationAndStorage(context))
                {
                    RequestPermissionForMicrophoneAndLocationAndStorage(context);
                }
                else
                {
                    
                    InitializeTwilio(context, true, callback);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        public static void InitializeTwilioInstance(Activity context, bool isFromHomeScreen = false)
        {
            try
            {
                // The check and the request below both follow isFromHomeScreen: audio alone, or
                // audio, location and both storage permissions when it is set.
                if (!CheckPermissionForMicrophoneAndLocationAndStorage(context, isFromHomeScreen))
                {
                    RequestPermissionForMicrophoneAndLocationAndStorage(context, isFromHomeScreen);
                }
                else
                {
                    InitializeTwilio(context);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Passes both the activity and its application context to the shared phone, creating the
        /// phone first if needed.
        /// </summary>
        public static void InitializeTwilio(Activity context, bool isInReInitMode = false, Action<bool> callback=null)
        {
            SharedPhone.Initialize(context, context.ApplicationContext, isInReInitMode,callback);
        }

        /// <summary>
        /// Request codes identify which request a permission result belongs to: both combined
        /// requests use 1, and the microphone-only Twilio request uses 7.
        /// </summary>
        public const int MIC_PERMISSION_REQUEST_CODE = 1;
        public const int MIC_PERMISSION_TWILIO_REQUEST_CODE = 7;

        /// <summary>
        /// Outside home-screen mode only audio matters; the storage results are read but ignored,
        /// and location is left at Denied. In home-screen mode all four must be granted. Example:
        /// home-screen mode with audio granted and write storage denied returns false.
        /// </summary>
        public static bool CheckPermissionForMicrophoneAndLocationAndStorage(Activity context, bool isFromHomeScreen = false)
        {
            Permission checkAudioPermission;
            Permission checkLocationPermission = Permission.Denied;
            if (isFromHomeScreen)
            {
                checkAudioPermission = ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.RecordAudio);
                checkLocationPermission = ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.AccessFineLocation);
            }
            else
            {
                checkAudioPermission = ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.RecordAudio);
            }

            Permission checkReadPermission = ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.ReadExternalStorage);
            Permission checkWritePermission = ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.WriteExternalStorage);

            // && binds tighter than ||, so this is (audio granted and not home screen) or (home
            // screen and all four granted).
            if (checkAudioPermission == Permission.Granted && !isFromHomeScreen || (isFromHomeScreen && checkAudioPermission == Permission.Granted && checkLocationPermission == Permission.Granted && checkReadPermission == Permission.Granted && checkWritePermission == Permission.Granted))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Asks for the microphone alone under request code 7, unlike the combined requests.
        /// </summary>
        public static void RequestPermissionForMicrophoneForTwilio(Activity context)
        {
            ActivityCompat.RequestPermissions(context, new[] { Android.Manifest.Permission.RecordAudio }, MIC_PERMISSION_TWILIO_REQUEST_CODE);
        }

        /// <summary>
        /// Requests exactly the set that CheckPermissionForMicrophoneAndLocationAndStorage checks
        /// for the same isFromHomeScreen value.
        /// </summary>
        private static void RequestPermissionForMicrophoneAndLocationAndStorage(Activity context, bool isFromHomeScreen=false)
        {
            if (isFromHomeScreen)
            {
                ActivityCompat.RequestPermissions(context, new[] { Android.Manifest.Permission.RecordAudio, Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage }, MIC_PERMISSION_REQUEST_CODE);
            }
            else
            {
                ActivityCompat.RequestPermissions(context, new[] { Android.Manifest.Permission.RecordAudio }, MIC_PERMISSION_REQUEST_CODE);

            }
        }
    }
}
