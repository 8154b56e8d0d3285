/*
 * Holds a receiver together with the view and touch event that started a request, and passes
 * Android's result code and bundle to that receiver along with them.
 */
using Android.OS;
using Android.Views;

namespace ZenvoRio
{
    public class MyResultReceiver : ResultReceiver
    {
        private IReceiver m_Receiver;
        private View m_View;
        private MotionEvent m_Args;
        public MyResultReceiver(Handler handler) : base(handler) {}

        /// <summary>
        /// Call this before the result arrives; until then OnReceiveResult forwards nothing.
        /// </summary>
        public void SetData(IReceiver receiver, View view, MotionEvent args)
        {
            m_Receiver = receiver;
            m_View = view;
            m_Args = args;
        }

        protected override void OnReceiveResult(int resultCode, Bundle resultData)
        {
            if (m_Receiver != null)
            {
                m_Receiver.OnReceiveResult(resultCode, resultData, m_View, m_Args);
            }
        }
    }
}
