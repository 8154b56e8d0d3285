/*
 * Single callback that receives the view on which send was clicked.
 */
using Android.Views;
namespace ZenvoRio
{
    public interface IOnSendClickListener
    {
        void OnSendClick(View view);
    } 
}
