using Android.Widget;

namespace ZenvoRio
{
    /// <summary>
    /// The views of a system message row.
    /// </summary>
    public class ChatSystemMessageViewHolder : Java.Lang.Object
    {
        public TextView tvMsgText { get; set; }
        public LinearLayout mediaActionsContainer { get; set; }
        public TextView tvDateHeader { get; set; }
    }
}
