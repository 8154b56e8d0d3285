/*
 * Callback receiving a result code and Bundle together with a view and a motion event.
 */
using Android.OS;
using Android.Views;
namespace ZenvoRio
{
    public interface IReceiver
    {
        void OnReceiveResult(int resultCode, Bundle resultData,View v,MotionEvent e);
    } 
}
