/*
 * Input toolbar callbacks: one after an input control renders, with its modal height, and one when
 * input items are chosen, passing the toolbar, items and sending view.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Widget;
using Android.Views;

namespace ZenvoRio.Chatbot
{
    public interface IChatBotInputToolbarDelegate
    {
        Task ChatbotInputControlViewRendered(LinearLayout toolbar, float modalHeight, bool trimExcessHeight);
        Task ChatbotInputItemSelected(LinearLayout toolbar, List<IChatbotInputType> input, View sender);
    }
}
