/*
 * Builds a one-row chatbot input made of a phone-number EditText and a send ImageButton, and sends
 * the typed text as PhoneNumberInput through the phone view model. Sending happens either from the
 * keyboard's Send action or from the button. Both paths hide the keyboard, copy the text into
 * PhoneNumberViewModel.PhoneNumber, raise the send event and disable the button. The text-change
 * handlers keep the button enabled, with its active icon, only while the field has text.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace ZenvoRio.Chatbot
{
    public class ChatbotPhoneNumberTextInputView : ChatbotInputBaseView
    {
        /// <summary>
        /// One view model instance is reused: every send overwrites its PhoneNumber and passes the
        /// same object.
        /// </summary>
        ChatbotPhoneNumberInputViewModel PhoneNumberViewModel;

        public ChatbotPhoneNumberTextInputView(Context context,ChatbotPhoneNumberInputViewModel PhoneNumberViewModel, Android.Views.View AnchorView, Android.Graphics.Typeface CustomFont, Android.Graphics.Typeface CustomFontBold) : base(context,AnchorView)
        {
            this.PhoneNumberViewModel = PhoneNumberViewModel;
            this.CustomFont = CustomFont;
            this.CustomFontBold = CustomFontBold;
            Init();
        }

        protected override void Initialize()
        {
            base.Initialize();
            var cLayout = new LinearLayout(Context) { LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent), Orientation = Orientation.Horizontal};
            // Declared before the EditorAction lambda so that lambda can capture it; it is
            // assigned below, before any user input can fire events.
            ImageButton FreeSendButton = null;

            var FreeEditText = new EditText(Context);
            FreeEditText.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent, 0.15f);
            FreeEditText.Background = null;
            FreeEditText.InputType = Android.Text.InputTypes.ClassPhone;
            FreeEditText.Hint = Context.Resources.GetString(Resource.String.ChatbotHintPhontNumber);
            FreeEditText.SetPadding(20, 0, 0, 0);
            FreeEditText.SetSingleLine(false);
            FreeEditText.InputType = Android.Text.InputTypes.TextFlagMultiLine;
            FreeEditText.SetHintTextColor(Color.ParseColor("#c4c0bd"));
            FreeEditText.Hint = this.Resources.GetString(Resource.String.ChatbotHintPhontNumber);
            FreeEditText.SetSingleLine(true);
            // The Send action makes the keyboard offer Send, which the EditorAction handler checks
            // for.
            FreeEditText.ImeOptions = Android.Views.InputMethods.ImeAction.Send;
            // ClassPhone is set again after SetSingleLine(true), so the phone class is the final
            // input type; the earlier InputType and Hint assignments are overwritten.
            FreeEditText.InputType = Android.Text.InputTypes.ClassPhone;
            FreeEditText.TextAlignment = TextAlignment.ViewStart;
            try
            {
                if (CustomFont != null)
                {
                    FreeEditText.SetTypeface(CustomFont, TypefaceStyle.Normal);
                }
            }
            catch
            {
            }
            FreeEditText.EditorAction += (sender, e) =>
            {
                if (e.ActionId == Android.Views.InputMethods.ImeAction.Send)
                {
                    HideKeyboard();
                    // Empty text is not sent from the keyboard; the button path relies on the
                    // button being disabled while the field is empty.
                    if (FreeEditText.Length() != 0)
                    {
                        PhoneNumberViewModel.PhoneNumber = FreeEditText.Text;
                        InvokeChatbotInputSendEvent(InputToolBarMode.PhoneNumberInput, new System.Collections.Generic.List<IChatbotInputType>() { PhoneNumberViewModel });
                        // The field keeps its text after sending; the next edit re-enables the
                        // button through AfterTextChanged.
                        FreeSendButton.Enabled = false;
                        FreeSendButton.Clickable = false;
                    }

                }
            };

            cLayout.AddView(FreeEditText);
            FreeSendButton = new ImageButton(Context);
            FreeSendButton.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent, 0.85f);
            FreeSendButton.SetImageResource(Resource.Drawable.ic_chat_send);
            FreeSendButton.Enabled = false;
            FreeSendButton.Clickable = false;
            FreeSendButton.SetBackgroundDrawable(Context.GetDrawable(Resource.Drawable.primaryButtonBackground));

            FreeSendButton.Click += (sender, e) =>
           {
               HideKeyboard();
               PhoneNumberViewModel.PhoneNumber = FreeEditText.Text;
               // The button sends with PhoneNumberInput mode, the same as the keyboard Send
               // action.
               InvokeChatbotInputSendEvent(InputToolBarMode.PhoneNumberInput, new System.Collections.Generic.List<IChatbotInputType>() { PhoneNumberViewModel });
               FreeSendButton.Enabled = false;
               FreeSendButton.Clickable = false;
           };

            cLayout.AddView(FreeSendButton);

            // Runs after TextChanged for each edit, so its icon is the one left showing. An empty
            // field gives a disabled button with the inactive icon; otherwise the button is
            // enabled with the active icon.
            FreeEditText.AfterTextChanged += (sender, e) =>
            {
                if(FreeEditText.Length()==0)
                {
                    FreeSendButton.Enabled = false;
                    FreeSendButton.Clickable = false;
                    FreeSendButton.SetImageResource(Resource.Drawable.ic_chat_send);
                }
                else
                {
                    FreeSendButton.Enabled = true;
                    FreeSendButton.Clickable = true;
                    FreeSendButton.SetImageResource(Resource.Drawable.ic_chat_send_active);
                }

                
            };
            FreeEditText.TextChanged += (sender, e) =>
            {
                // For nonempty text this resets the icon to inactive; AfterTextChanged follows and
                // switches it back to the active one.
                if (!FreeEditText.Text.ToString().Equals(""))
                {
                    FreeSendButton.SetImageResource(Resource.Drawable.ic_chat_send);
                }
            };

            AddView(cLayout);
        }

    }
}
