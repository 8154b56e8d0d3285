/*
 * Inflates the voice-recording overlay into itself, then switches it between the recording and
 * cancel looks and shows the seconds left. Callers drive it through SetState and SetRemainIcons
 * once it is constructed.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace ZenvoRio
{
    /// <summary>
    /// The overlay shown while a voice note records: a microphone with "slide up to cancel", or a
    /// cancel sign with "release to cancel", and the seconds left.
    /// </summary>
    public class RecordVoiceView : FrameLayout
    {
        private ImageView stateImage;
        private TextView stateText;
        private TextView releaseText;
        private TextView remainSeconds;

        public RecordVoiceView(Context context) : this(context, null)
        {
        }

        public RecordVoiceView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The true argument attaches the inflated layout to this view, so the FindViewById
            // calls below search its children and must come after it.
            LayoutInflater.From(context).Inflate(Resource.Layout.view_record_voice_state, this, true);
            stateImage = FindViewById<ImageView>(Resource.Id.record_state_image);
            stateText = FindViewById<TextView>(Resource.Id.record_state_text);
            releaseText = FindViewById<TextView>(Resource.Id.release_state_text);
            remainSeconds = FindViewById<TextView>(Resource.Id.remain_seconds);
        }

        /// <summary>
        /// Exactly one of the two texts is visible after each call: true shows the cancel image
        /// with releaseText, false shows the recording image with stateText.
        /// </summary>
        public void SetState(bool willCancel)
        {
            stateImage.SetImageResource(willCancel ? Resource.Drawable.ic_voice_cancel : Resource.Drawable.ic_voice_recording);
            stateText.Visibility = willCancel ? ViewStates.Gone : ViewStates.Visible;
            releaseText.Visibility = willCancel ? ViewStates.Visible : ViewStates.Gone;
        }

        public void SetRemainIcons(int remain)
        {
            // The count is shown as given, so 5 displays "5".
            remainSeconds.Text = remain.ToString();
        }
    }
}
