using Android.Content;
using Android.Views;
using Android.Widget;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// The doctor's choice when the session's time is up: extend it for free, or end it.
    /// </summary>
    public class SystemActionDoctorTimerEndedView : LinearLayout
    {
        public Button ExtendForFree { get; }
        public Button ImDoneButton { get; }

        public SystemActionDoctorTimerEndedView(Context context) : base(context)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.system_action_doctor_timer_ended, this, true);
            ExtendForFree = FindViewById<Button>(Resource.Id.btnExtendForFree);
            ImDoneButton = FindViewById<Button>(Resource.Id.btnImDone);
        }
    }
}
