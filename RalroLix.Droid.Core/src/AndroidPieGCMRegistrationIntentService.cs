/*
 * Registers the device for push messages in the background. RunIntentInService queues work for
 * this job service. OnHandleWork then fetches a GCM token for GCMSenderId, stores it under
 * "DeviceToken" and, when it is non-empty, registers it with SNS using the app's platform ARN and
 * channels. Any exception in either step is logged and swallowed.
 */
namespace RalroLix.Droid.Core
{
    using System;

    using Android.App;
    using Android.Content;
    using Android.Support.V4.App;
    using Android.Util;

    [Service(Exported = false, Permission = "android.permission.BIND_JOB_SERVICE")]

    public class AndroidPieGCMRegistrationIntentService : JobIntentService
    {
        private static string TAG = "RegistrationIntentService";
        public static string GCMSenderId = "YOUR_GCM_SENDER_ID";

        public AndroidPieGCMRegistrationIntentService()
        {

        }

        public static void RunIntentInService(Context context)
        {
            try
            {
                Log.Info(TAG, "AndroidPieGCMRegistrationIntentService() called");
                Intent service = new Intent();

                service.SetClass(context, typeof(AndroidPieGCMRegistrationIntentService));
                var javaClass = Java.Lang.Class.FromType(typeof(AndroidPieGCMRegistrationIntentService));
                var cn = new ComponentName(context, javaClass);

                // JobIntentService groups work by job id, so every enqueue for this service class
                // has to pass this same id.
                JobIntentService.EnqueueWork(context, cn, 121441231, service);

            }
            catch (Exception exc)
            {
                Logger.LogException(exc);
            }
        }
        protected override void OnHandleWork(Intent p0)
        {
            try
            {

                

                // This runs on the job's background thread, so the blocking token fetch and the
                // synchronous wait below do not hold up the UI thread.
                string deviceToken = Android.Gms.Iid.InstanceID.GetInstance(this).GetToken(GCMSenderId, "GCM", null);
                // The token is stored before the emptiness check, so an empty result also
                // overwrites the saved value.
                AppPreferencesHelper.Put("DeviceToken", deviceToken);


                if (!string.IsNullOrEmpty(deviceToken))
                {
                    AmazonSNSHelper.RegisterTokenWithSNS(deviceToken, PushTokenType.DeviceToken, MainApplicationBase.App.SNSPlatformApplicationArn, null, MainApplicationBase.App.PushNotificationChannels).GetAwaiter().GetResult();
                }
            }
            catch (Exception exc)
            {
                Logger.LogException(exc);
            }
        }
    }
}
