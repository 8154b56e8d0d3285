/*
 * Drives press-and-hold voice recording on a chat button. A press first asks the input method to
 * hide the soft keyboard with a result receiver, and recording starts at once if that call returns
 * false, or later when the receiver reports code 3. Starting checks permissions, records to a new
 * temp file and runs a one-second countdown whose ticks are posted back with a 500 ms delay to
 * report remaining seconds. Sliding up past the offset signals cancel, release reports the result,
 * and the next tick stops recorder and timer; the finished flag keeps the finish from being
 * reported twice.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.IO;
using Java.Util.Concurrent;
using System;


namespace ZenvoRio
{
    public class VoiceRecorderManager : Java.Lang.Object, View.IOnTouchListener, IReceiver
    {
        private AudioRecorder mAudioRecorder = AudioRecorder.Instance;

        private ImageView mRecordVoiceButton;
        /// <summary>
        /// In dp, since it is compared against touch positions converted with px2dp.
        /// </summary>
        private float CANCEL_Y_OFFSET = 100;
        private bool mSupportVoice;
        private bool mIsVoiceMode;
        private bool mIsVoiceDown;
        private bool mIsVoiceStopNotify;
        private int mVoiceStopDelayTimes;
        private string mVoiceFilePath;

        public IOnSendClickListener mSendListener;
        public IOnRecordVoiceListener mRecordVoiceListener;


        private float downY;

        /// <summary>
        /// Created on the constructing thread, so posted ticks run on that thread's looper, not the
        /// pool thread.
        /// </summary>
        private Android.OS.Handler handler = new Android.OS.Handler();
        private Android.OS.Handler keyboardHandler = new Android.OS.Handler();
        private Android.OS.Handler MinimunRecordingHandler = new Android.OS.Handler();

        private IScheduledFuture mTimer;
        private int remainSeconds;
        private bool finished;
        private bool isKeyboardHidden;

        private AppCompatActivity ParentActivity;
        private System.Action mLongPressed; // message to display when user long presses on record button, 
        public const int MIC_PERMISSION_REQUEST_CODE = 6;
        /// <summary>
        /// Set only when permissions are missing, holding the touch that led to the request.
        /// </summary>
        public static View ClickedView;
        public static MotionEvent MotionEventArgs;

        public VoiceRecorderManager(AppCompatActivity parent)
        {
            ParentActivity = parent;

            mRecordVoiceButton = parent.FindViewById<ImageView>(Resource.Id.emojiButton);
            mRecordVoiceButton.SetOnTouchListener(this);

            mLongPressed = () =>
            {
                ParentActivity.RunOnUiThread(() =>
                {
                    Toast.MakeText(parent, "Tap and Hold to record audio", ToastLength.Short).Show();
                });
            };
        }

        /// <summary>
        /// True only when audio recording and both external storage permissions are all granted.
        /// </summary>
        public static bool CheckPermissionForMicrophone(Activity context)
        {
            Permission recordAudioPermission = ContextCompat.CheckSelfPermission(context, Manifest.Permission.RecordAudio);
            Permission readExternalStoragePermission = ContextCompat.CheckSelfPermission(context, Manifest.Permission.ReadExternalStorage);
            Permission writeExternalStoragePermission = ContextCompat.CheckSelfPermission(context, Manifest.Permission.WriteExternalStorage);


            if ((recordAudioPermission == Permission.Granted) &&
                (readExternalStoragePermission == Permission.Granted) &&
                (writeExternalStoragePermission == Permission.Granted))
                return true;

            return false;
        }

        static void RequestPermissionForMicrophoneAndStorage(Activity context)
        {
            ActivityCompat.RequestPermissions(context, new String[] { Manifest.Permission.RecordAudio, Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage }, MIC_PERMISSION_REQUEST_CODE);

        }
        public void OnKeyboardDownTouch(View v, MotionEvent e)
        {
            // Without permissions nothing records; the request is made and this touch ends here.
            if (false == CheckPermissionForMicrophone(ParentActivity))
            {
                ClickedView = v;
                MotionEventArgs = e;
                RequestPermissionForMicrophoneAndStorage(ParentActivity);

                return;
            }
            mIsVoiceDown = true;
            mIsVoiceStopNotify = false;
            mVoiceStopDelayTimes = 0;

            // Kept in dp as the reference point for the slide-to-cancel checks in OnTouch.
            downY = Converter.px2dp(v.Context, e.GetY());
            if (mRecordVoiceListener != null)
                mRecordVoiceListener.OnAudioRecordingStart(ParentActivity);

            // The millisecond timestamp gives each recording its own file name.
            mVoiceFilePath = StorageUtils.TempDir + File.Separator + "voice_temp_" + Java.Lang.JavaSystem.CurrentTimeMillis().ToString() + ".m4a";
            // The limit passed is 300500, five minutes in milliseconds plus 500.
            mAudioRecorder.StartRecording(mVoiceFilePath, Constants.MAX_CHAT_VOICE_LENGTH);

            remainSeconds = Constants.MAX_CHAT_VOICE_SECONDS;

            // A fresh single-thread pool per recording, shut down when the countdown ends or after
            // release.
            IScheduledExecutorService pool = Executors.NewScheduledThreadPool(1);
            // First tick after one second, then every second; each tick only posts work to the
            // handler.
            mTimer = pool.ScheduleAtFixedRate(new Java.Lang.Runnable(() =>
            {
                handler.PostDelayed(() =>
                {
                    mVoiceStopDelayTimes++;
                    // After release sets mIsVoiceStopNotify, the next tick stops recorder and
                    // timer; it returns only when this is the first tick overall (count below 2),
                    // otherwise it falls through to the countdown, where finished already blocks
                    // listener calls.
                    if (mIsVoiceStopNotify && mVoiceStopDelayTimes >= 1) // my work around
                    {
                        mAudioRecorder.StopRecording();
                        mIsVoiceDown = false;
                        mTimer.Cancel(false);
                        pool.Shutdown();
                        if (mVoiceStopDelayTimes < 2) return;
                    }

                    // From 300, the 300th tick reaches zero, running about 300.5 seconds after the
                    // press.
                    remainSeconds--;
                    if (remainSeconds == 0)
                    {
                        mAudioRecorder.StopRecording();
                    }

                    // Release and the zero tick both set finished, so the listener gets one finish
                    // call per recording.
                    if (mRecordVoiceListener != null && !finished)
                    {
                        if (remainSeconds == 0)
                        {
                            mRecordVoiceListener.OnAudioRecordingFinish(ParentActivity, mVoiceFilePath, false);
                        }
                        else
                        {
                            mRecordVoiceListener.OnInfo(ParentActivity, remainSeconds);
                        }
                    }

                    if (remainSeconds == 0)
                    {
                        mTimer.Cancel(false);
                        pool.Shutdown();
                        mIsVoiceDown = false;

                        finished = true;
                    }

                }, 500); // give it a 500ms delay before recording stops
            }), 1, 1, TimeUnit.Seconds);

            finished = false;
            if (mRecordVoiceListener != null)
                mRecordVoiceListener.OnInfo(ParentActivity, remainSeconds);
        }
        public bool OnTouch(View v, MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    // A second press while recording is ignored.
                    if (mIsVoiceDown) return true;

                    InputMethodManager manager = (InputMethodManager)v.Context.GetSystemService(Activity.InputMethodService);
                    var receiver = new MyResultReceiver(keyboardHandler);
                    receiver.SetData(this, v, e); // this is for back door entry from keyboard lower down the hirerchy.
                    // On true, recording waits for the receiver's result in OnReceiveResult.
                    var isKeyboardUp = manager.HideSoftInputFromWindow(v.WindowToken, HideSoftInputFlags.None, receiver);
                    Log.Info("Keyboard is hidden before caliing HideSoftInputFromWindow:" + isKeyboardUp, "VoiceRecorderManager");

                    // if we can't hide keyboard, just record voice from autocommit.
                    if (!isKeyboardUp)
                    {
                        OnKeyboardDownTouch(v, e);
                    }
                    break;
                case MotionEventActions.Move:
                    float moveY = Converter.px2dp(v.Context, e.GetY());
                    // After a start that hid the keyboard, sliding never signals cancel.
                    if (isKeyboardHidden)
                    {
                        mRecordVoiceListener.WillCancel(false);
                    }
                    else if (downY - moveY > CANCEL_Y_OFFSET)
                    {
                        // Pressed at 300 dp and moved to 180 dp, the 120 dp rise exceeds 100, so
                        // cancel is signalled.
                        if (mRecordVoiceListener != null)
                            mRecordVoiceListener.WillCancel(true);
                    }
                    else
                    {
                        if (mRecordVoiceListener != null)
                            mRecordVoiceListener.WillCancel(false);
                    }
                    break;
                case MotionEventActions.Up:
                    // A release with no recording in progress, as after a permission request, is
                    // consumed and ignored.
                    if (!mIsVoiceDown) return true;

                    // Read by the next timer tick, which stops the recorder and timer.
                    mIsVoiceStopNotify = true;

                    float upY = Converter.px2dp(v.Context, e.GetY());
                    if (mRecordVoiceListener != null && !finished)
                    {
                        // Cancel is reported only when the keyboard was not hidden and the finger
                        // rose more than 100 dp.
                        mRecordVoiceListener.OnAudioRecordingFinish(ParentActivity, mVoiceFilePath, isKeyboardHidden == false && downY - upY > CANCEL_Y_OFFSET);
                    }
                    if (isKeyboardHidden)
                        isKeyboardHidden = false;
                    // Stops later timer ticks from sending listener calls for this recording.
                    finished = true;
                    break;
            }




            return true;
        }

        public void SetVoiceEnabled(bool enabled)
        {

        }

        public void OnReceiveResult(int resultCode, Bundle resultData, View v, MotionEvent e)
        {
            // Only code 3 starts recording, which then runs with slide-to-cancel disabled.
            if (resultCode == 3)
            {
                isKeyboardHidden = true;
                OnKeyboardDownTouch(v, e);
            }
        }
    }
}
