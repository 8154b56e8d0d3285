using Android.Content;
using Android.Views;
using Android.Widget;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// The customer's choice when the session's time is up or the doctor ended it: extend it for a
    /// token, or close it and rate the doctor.
    /// </summary>
    public class SystemActionUserTimerEndedView : LinearLayout
    {
        private TextView tvMsg;

        public Button ExtendForTockenButton { get; }
        public Button CloseAndRate { get; }

        public SystemActionUserTimerEndedView(Context context) : base(context)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.system_action_user_timer_ended, this, true);
            tvMsg = FindViewById<TextView>(Resource.Id.tvSystemActionMsg);
            ExtendForTockenButton = FindViewById<Button>(Resource.Id.btnExtendForToken);
            CloseAndRate = FindViewById<Button>(Resource.Id.btnCloseAndRate);
        }

        public string Msg
        {
            get { return tvMsg.Text; }
            set { tvMsg.Text = value; }
        }
    }
}
