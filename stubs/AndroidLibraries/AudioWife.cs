// Stand-in of the AudioWife binding (a player wired to play/pause views, a seek bar and time labels): the device has no audio output, so play and pause only swap the views.
using Android.Content;
using Android.Views;
using Android.Widget;

namespace AudioWife
{
	public partial class AudioWife : Java.Lang.Object
	{
		View play, pause;

		public Android.Net.Uri Uri { get; private set; }
		public bool IsPlaying { get; private set; }

		public AudioWife Init(Context context, Android.Net.Uri uri)
		{
			Uri = uri;
			return this;
		}

		public AudioWife SetPlayView(View view)
		{
			play = view;
			view.Click += (s, e) => Show(true);
			return this;
		}

		public AudioWife SetPauseView(View view)
		{
			pause = view;
			view.Click += (s, e) => Show(false);
			return this;
		}

		public AudioWife SetSeekBar(SeekBar seekBar) => this;

		public AudioWife SetRuntimeView(TextView view)
		{
			view.Text = "00:00";
			return this;
		}

		public AudioWife SetTotalTimeView(TextView view) => this;

		void Show(bool playing)
		{
			IsPlaying = playing;
			if (play != null)
				play.Visibility = playing ? ViewStates.Gone : ViewStates.Visible;
			if (pause != null)
				pause.Visibility = playing ? ViewStates.Visible : ViewStates.Gone;
		}
	}
}
