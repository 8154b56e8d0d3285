// Stand-in of android.media.MediaRecorder for sound: the device's microphone hears silence, and the recorder writes it to the output file as it goes (AMR narrow band: the "#!AMR\n" header, then one 20 ms frame of 32 bytes per 20 ms of the device's clock); and MediaMetadataRetriever's frames.
using System;
using System.IO;
using DroidDevice;

namespace Android.Media
{
	public enum AudioSource { Default = 0, Mic = 1 }
	public enum OutputFormat { Default = 0, ThreeGpp = 1, Mpeg4 = 2, AmrNb = 3 }
	public enum AudioEncoder { Default = 0, AmrNb = 1, Aac = 3 }

	public partial class MediaRecorder : Java.Lang.Object
	{
		const int FrameMs = 20;
		static readonly byte[] SilentFrame = new byte[32];

		string path;
		int maxDuration;
		long started, written;
		bool recording;

		static MediaRecorder()
		{
			SilentFrame[0] = 0x3C;
		}

		public void SetAudioSource(AudioSource source) { }
		public void SetOutputFormat(OutputFormat format) { }
		public void SetAudioEncoder(AudioEncoder encoder) { }
		public void SetOutputFile(string path) => this.path = path;
		public void SetMaxDuration(int maxDurationMs) => maxDuration = maxDurationMs;

		/// <summary>Throws IOException when the output file cannot be made.</summary>
		public void Prepare()
		{
			try
			{
				File.WriteAllBytes(path, System.Text.Encoding.ASCII.GetBytes("#!AMR\n"));
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
			{
				throw new Java.IO.IOException(e.Message);
			}
		}

		public void Start()
		{
			started = UiLoop.Now;
			written = 0;
			recording = true;
			UiLoop.Post(Write, 100, this);
		}

		/// <summary>Throws IllegalStateException when nothing records.</summary>
		public void Stop()
		{
			if (!recording)
				throw new Java.Lang.IllegalStateException("stop called in an invalid state");
			Write();
			recording = false;
			UiLoop.Remove(this);
		}

		public void Release()
		{
			recording = false;
			UiLoop.Remove(this);
		}

		/// <summary>Appends the frames of the time recorded since the last write, up to the maximum duration.</summary>
		void Write()
		{
			if (!recording)
				return;
			var elapsed = UiLoop.Now - started;
			if (maxDuration > 0)
				elapsed = Math.Min(elapsed, maxDuration);
			using (var file = new FileStream(path, FileMode.Append))
				for (; written + FrameMs <= elapsed; written += FrameMs)
					file.Write(SilentFrame, 0, SilentFrame.Length);
			if (maxDuration <= 0 || elapsed < maxDuration)
				UiLoop.Post(Write, 100, this);
		}
	}

	public partial class MediaMetadataRetriever
	{
		/// <summary>A blank frame: the device draws no pictures.</summary>
		public Android.Graphics.Bitmap GetFrameAtTime(long timeUs) => Android.Graphics.Bitmap.CreateBitmap(320, 240, Android.Graphics.Bitmap.Config.Argb8888);
	}
}
