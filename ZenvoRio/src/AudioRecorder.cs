using Android.Media;

namespace ZenvoRio
{
    /// <summary>
    /// Records one voice note at a time from the microphone into a file (AMR narrow band, which
    /// MediaUtil.getAmrDuration reads).
    /// </summary>
    public class AudioRecorder
    {
        public static readonly AudioRecorder Instance = new AudioRecorder();

        private MediaRecorder recorder;

        private AudioRecorder()
        {
        }

        /// <summary>
        /// A recording still running is stopped first; the recorder stops by itself after
        /// maxDurationMs.
        /// </summary>
        public void StartRecording(string filePath, int maxDurationMs)
        {
            StopRecording();
            recorder = new MediaRecorder();
            recorder.SetAudioSource(AudioSource.Mic);
            recorder.SetOutputFormat(OutputFormat.AmrNb);
            recorder.SetAudioEncoder(AudioEncoder.AmrNb);
            recorder.SetOutputFile(filePath);
            recorder.SetMaxDuration(maxDurationMs);
            recorder.Prepare();
            recorder.Start();
        }

        /// <summary>
        /// Does nothing when no recording runs, so it may be called twice.
        /// </summary>
        public void StopRecording()
        {
            if (recorder == null)
                return;
            try
            {
                recorder.Stop();
            }
            catch (Java.Lang.IllegalStateException)
            {
            }
            recorder.Release();
            recorder = null;
        }
    }
}
