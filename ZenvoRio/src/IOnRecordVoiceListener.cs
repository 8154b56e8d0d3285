/*
 * Voice recording callbacks: start, finish with file name and cancel flag, remaining seconds, and
 * WillCancel changes.
 */
using Android.Support.V7.App;

namespace ZenvoRio
{
    public interface IOnRecordVoiceListener
    {
        void OnAudioRecordingStart(AppCompatActivity view);
        void OnAudioRecordingFinish(AppCompatActivity view,string fileName,bool cancelled);
        void OnInfo(AppCompatActivity view,int remainSeconds);
        void WillCancel(bool willCancel);
    }
}  
