/*
 * Base activity for the chat screen. OnCreate inflates the layout, looks up the list, input and
 * toolbar views, and builds a ChatListAdapter over Messages; it also registers this activity as
 * the key, click, text, size and voice-recording listener. Subclasses override SendMessage,
 * PhotoButtonClick and VideoButtonClick to act on input, then append to Messages and refresh
 * through finishSendingMessage, finishReceivingMessage, ReloadDataSource or
 * DisplayMessageWithDelay. For chatbot prompts, the Set*InputToolbarMode methods hide the default
 * input controls and swap one chatbot input view into BottomToolbar. User answers from that view
 * are forwarded to ChatbotInputToolBarDelegate.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Util;
using Android.Text;
using Android.Views.InputMethods;
using Android.Content;
using Square.Picasso;
using Android.Graphics.Drawables;
using Android.Service.Voice;
using Android.Graphics;
using V4 = Android.Support.V4.Content;
using Android.Support.V7.App;
using System.Collections.Generic;
using Android.Content.Res;
using Android.Runtime;
using System.Threading.Tasks;
using ZenvoRio.Chatbot;


namespace ZenvoRio
{
    public class ChatBaseActivity : Android.Support.V7.App.AppCompatActivity, ISizeNotifierRelativeLayoutDelegate, View.IOnKeyListener, View.IOnClickListener, Android.Text.ITextWatcher, IOnRecordVoiceListener, IOnSendClickListener
    {
        // Needed the send and recieve the messages data
        public List<ChatMessageBubbleBase> Messages = new List<ChatMessageBubbleBase>(); 

        protected RelativeLayout chatLayout;
        protected ListView chatListView;
        protected RelativeLayout TimerContainer;
        protected ProgressBar sessionTimer;
        protected TextView sessionTimerLabel;
        protected EditText chatEditText1;
        protected ImageView enterChatView1;
        protected ImageView emojiButton;
        protected ImageView photoButton;
        protected ImageView videoButton;
        protected ImageView mRecordVoiceButton;

        private ChatMode _chatMode;
        private int _chatbotSenderAvatarResourceId;

        public ChatMode ChatMode
        {
            get => _chatMode;
            // Properties set before OnCreate only store the value because listAdapter is still
            // null; OnCreate copies the stored value into the adapter once it exists.
            set
            {
                _chatMode = value;
                if (listAdapter != null)
                {
                    listAdapter.ChatMode = value;
                }
            }
        }

        public int ChatbotSenderAvatarResourceId
        {
            get => _chatbotSenderAvatarResourceId;
            // Same pattern as ChatMode: the value is forwarded now if the adapter exists, or
            // copied to it later in OnCreate.
            set
            {
                _chatbotSenderAvatarResourceId = value;
                if (listAdapter != null)
                {
                    listAdapter.ChatbotSenderAvatarResourceId = value;
                }
            }
        }

        public ChatListAdapter listAdapter;
        protected SizeNotifierRelativeLayout sizeNotifierRelativeLayout;
        protected bool showingEmoji;
        protected int keyboardHeight;
        protected bool keyboardVisible;
        protected WindowManagerLayoutParams windowLayoutParams;
        protected Context activityContext;

        protected LinearLayout BottomToolbar; //containter linear layout at the bottom of the view
        protected RecordVoiceView recordVoiceView;

        /// <summary>
        /// Starts true and is flipped by HideToolbar and ShowToolbar. HideToolbar's delayed
        /// callback checks it so that a ShowToolbar call during the fade-out keeps the toolbar
        /// visible.
        /// </summary>
        protected bool isKeyboardToolBarHidden = true;

        protected View typingIndicatorFooterView;

        private bool _showTypingIndicator;
        public bool ShowTypingIndicator
        {
            get => _showTypingIndicator;
            set
            {
                // The early return keeps the footer from being added twice or removed when it is
                // not attached.
                if (_showTypingIndicator == value)
                    return;
                _showTypingIndicator = value;
                if (_showTypingIndicator)
                    chatListView.AddFooterView(typingIndicatorFooterView);
                else
                    chatListView.RemoveFooterView(typingIndicatorFooterView);
                ReloadDataSource(animated: true, scrollToBottome: true);
            }
        }

        /// <summary>
        /// Baseline TranslationY for the toolbar animations. HideToolbar and ShowToolbar animate
        /// between this value and a fixed 50 px offset.
        /// </summary>
        protected float ToolbarOriginalPosition;

        /// <summary>
        /// Fixed id given to whichever chatbot input view is current. The mode setters find and
        /// remove the old view by this id, so the toolbar holds at most one such view at a time.
        /// </summary>
        private int chatbotInputViewId = 8338;
        public VoiceRecorderManager mVoiceRecordManager;

        public Typeface customFont;
        public Typeface customFontBold;

        // IOnKeyListener
        public bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            // Only the key-down of Enter is handled. Key-up and all other keys return false so the
            // EditText processes them normally.
            if (e.Action == KeyEventActions.Down && keyCode == Keycode.Enter)
            {
                var tv = v as EditText;
                if (v == chatEditText1)
                {
                    SendMessage(tv.Text.ToString(), UserType.SELF);
                }
                // The field is cleared and the event consumed even when v is not chatEditText1.
                chatEditText1.Text = "";
                return true;
            }
            return false;
        }

        public virtual void OnFailedMessageButtonClicked(View v, int position)
        {
            var i = v.Visibility;
        }

        public void OnClick(View v)
        {
            // The send button only sends when the trimmed text is non-empty, but the untrimmed
            // text is what gets sent; for example, "  hi " is sent with its spaces.
            if (v == enterChatView1 && !string.IsNullOrEmpty(chatEditText1.Text.Trim()))
            {
                SendMessage(chatEditText1.Text.ToString(), UserType.SELF);
                chatEditText1.Text = "";
            }
            else if (v == photoButton)
            {
                PhotoButtonClick();
            }
            else if (v == videoButton)
            {
                VideoButtonClick();
            }
        }

        public virtual void PhotoButtonClick()
        {
        }

        public virtual void VideoButtonClick()
        {
        }

        public void AfterTextChanged(IEditable s)
        {
            // Android calls OnTextChanged before this method, so the icon chosen here from the
            // final length is the one that remains: the inactive icon for empty text, the active
            // icon otherwise.
            if (s.Length() == 0)
            {
                this.enterChatView1.SetImageResource(Resource.Drawable.ic_chat_send);

            }
            else
            {
                this.enterChatView1.SetImageResource(Resource.Drawable.ic_chat_send_active);

            }

        }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {

        }

        public virtual void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
            // Runs before AfterTextChanged, which then replaces this icon based on the final text
            // length.
            if ((!(chatEditText1.Text.ToString()).Equals("")))
            {
                this.enterChatView1.SetImageResource(Resource.Drawable.ic_chat_send);
            }
        }

        public virtual void HideToolbar(bool animated = true, long animationDuration = 1000, Action completionBlock = null, bool dimAlpha = true)
        {
            // The animationDuration, completionBlock and dimAlpha arguments are not read. The
            // duration used is 1000 ms when animated and 0 otherwise.
            isKeyboardToolBarHidden = true;

            long startDelay = 0;
            long duration = 0;

            // Resets to fully shown at the baseline so the fade and slide always start from the
            // same state, even if a previous animation was interrupted.
            BottomToolbar.TranslationY = ToolbarOriginalPosition;
            BottomToolbar.Alpha = 1;

            if (animated)
                duration = 1000;
            BottomToolbar.Animate().SetStartDelay(startDelay).SetDuration(duration).TranslationY(50).Alpha(0);

            // Setting Gone is delayed until the animation ends so the fade stays visible. The flag
            // check skips the hide if ShowToolbar ran in the meantime.
            if (animated)
                BottomToolbar.PostDelayed(() => { if (isKeyboardToolBarHidden) BottomToolbar.Visibility = ViewStates.Gone; }, duration); //wait to finish animation then hide.
            else
                BottomToolbar.Visibility = ViewStates.Gone;
        }


        //Show toolbar
        public virtual void ShowToolbar(bool animated = true, long animationDuration = 1000, Action completionBlock = null, bool dimAlpha = true)
        {
            isKeyboardToolBarHidden = false;
            long startDelay = 0;
            long duration = 0;

            // Mirrors HideToolbar: it starts 50 px below the baseline and transparent, becomes
            // visible, then slides up and fades in, over 1000 ms when animated.
            BottomToolbar.TranslationY = ToolbarOriginalPosition + 50;
            BottomToolbar.Alpha = 0;
            BottomToolbar.Visibility = ViewStates.Visible;
            if (animated)
                duration = 1000;
            BottomToolbar.Animate().SetStartDelay(startDelay).SetDuration(duration).TranslationY(ToolbarOriginalPosition).Alpha(1);

        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);


            // Kept for later inflation; the typing footer at the end of OnCreate is inflated with
            // it.
            activityContext = this.BaseContext;

            SetContentView(Resource.Layout.chat_main_activity);
            // Publishes the system status bar height into the shared AndroidUtilities field.
            AndroidUtilities.statusBarHeight = StatusBarHeight;

            // Replaced before the adapter is built, so the adapter is constructed over this list.
            // Later additions to Messages appear after NotifyDataSetChanged.
            Messages = new List<ChatMessageBubbleBase>();

            // re-assigned
            chatLayout = this.FindViewById<RelativeLayout>(Resource.Id.chat_layout);
            chatListView = FindViewById<ListView>(Resource.Id.chat_list_view);
            TimerContainer = this.FindViewById<RelativeLayout>(Resource.Id.TimerContainer);
            sessionTimer = FindViewById<ProgressBar>(Resource.Id.PROGRESS_BAR);
            sessionTimerLabel = this.FindViewById<TextView>(Resource.Id.SessionTimerLabel);
            chatEditText1 = this.FindViewById<EditText>(Resource.Id.chat_edit_text1);
            enterChatView1 = this.FindViewById<ImageView>(Resource.Id.enter_chat1);
            Android.Graphics.Drawables.Drawable enterChatControlBackground = V4.ContextCompat.GetDrawable(this, Resource.Drawable.input_circle_normal);
            // Tints the send button's circle drawable with a fixed colour using multiply blending.
            enterChatControlBackground.SetColorFilter(Color.ParseColor("#2DC1DF"), PorterDuff.Mode.Multiply);
            enterChatView1.Background = enterChatControlBackground;

            BottomToolbar = FindViewById<LinearLayout>(Resource.Id.bottom_toolbar);

                // Captured once here; the toolbar animations translate relative to this value.
                ToolbarOriginalPosition= BottomToolbar.GetY();

            photoButton = FindViewById<ImageView>(Resource.Id.photoButton);
            videoButton = FindViewById<ImageView>(Resource.Id.videoButton);
            photoButton.SetOnClickListener(this);
            videoButton.SetOnClickListener(this);

            // media recording voices button
            mRecordVoiceButton = FindViewById<ImageView>(Resource.Id.emojiButton);

            // The adapter is built with this activity, so it can call back into it;
            // OnFailedMessageButtonClicked is public and virtual for this purpose.
            listAdapter = new ChatListAdapter(Messages, this);
            chatListView.Adapter = listAdapter;
            // Copies values that may have been set before the adapter existed; see the ChatMode
            // and ChatbotSenderAvatarResourceId setters.
            listAdapter.ChatMode = ChatMode;
            listAdapter.ChatbotSenderAvatarResourceId = ChatbotSenderAvatarResourceId;

            this.chatEditText1.SetOnKeyListener(this);
            this.enterChatView1.SetOnClickListener(this);
            this.chatEditText1.AddTextChangedListener(this);


            // Uses the same id as chatLayout, so this is the same view typed as
            // SizeNotifierRelativeLayout. Setting this activity as its delegate lets OnSizeChanged
            // track the keyboard.
            sizeNotifierRelativeLayout = this.FindViewById<SizeNotifierRelativeLayout>(Resource.Id.chat_layout);
            sizeNotifierRelativeLayout.Delegate = this;


            recordVoiceView = this.FindViewById<RecordVoiceView>(Resource.Id.record_state_view);
            // The recorder reports back through this activity, via OnAudioRecordingStart,
            // OnAudioRecordingFinish, OnInfo, WillCancel and OnSendClick.
            mVoiceRecordManager = new VoiceRecorderManager(this);
            mVoiceRecordManager.mSendListener = this;
            mVoiceRecordManager.mRecordVoiceListener = this;

            // Inflated without a parent, so it stays detached until ShowTypingIndicator adds it as
            // a list footer.
            this.typingIndicatorFooterView = LayoutInflater.From(this.activityContext).Inflate(Resource.Layout.chat_typing_layout, null, false);
        }

        public void OnSendClick(View v)
        {
        }

        public virtual void OnAudioRecordingStart(AppCompatActivity view)
        {

            // False is the not-cancelling state; WillCancel passes true to the same SetState call.
            recordVoiceView.Visibility = ViewStates.Visible;
            recordVoiceView.SetState(false);
        }

        public virtual void OnAudioRecordingFinish(AppCompatActivity view, string fileName, bool cancelled)
        {
            recordVoiceView.Visibility = ViewStates.Gone;
        }

        public void OnInfo(AppCompatActivity view, int remainSeconds)
        {
            recordVoiceView.SetRemainIcons(remainSeconds);
        }

        public void WillCancel(bool willCancel)
        {
            recordVoiceView.SetState(willCancel);
        }

        protected virtual void SendMessage(string messageText, UserType userType)
        {
        }

        /// <summary>
        /// Refreshes the list and then jumps to the last row. The same steps run when receiving a
        /// message.
        /// </summary>
        protected virtual void finishSendingMessage()
        {
            listAdapter.NotifyDataSetChanged();
            scrollToBottomAnimated(true);
        }

        protected virtual void finishReceivingMessage()
        {
            listAdapter.NotifyDataSetChanged();
            scrollToBottomAnimated(true);
        }

        protected void ReloadDataSource(bool animated, bool scrollToBottome = true)
        {
            // Posted to the UI thread so it can be called from background work. The animated and
            // scroll arguments are not read, so the list only refreshes without scrolling.
            RunOnUiThread(() =>
            {
                listAdapter.NotifyDataSetChanged();
            });
        }

        public async Task DisplayMessageWithDelay(ChatMessageBubbleBase msg, int delay = 2500)
        {
            // Appends and refreshes right away on the calling thread; the delay argument is not
            // read. Callers must be on the UI thread, because NotifyDataSetChanged is not
            // marshalled here.
            Messages.Add(msg);

            listAdapter.NotifyDataSetChanged();
        }

        protected virtual void scrollToBottomAnimated(bool animated)
        {
            // Count includes header and footer rows, so the typing indicator footer is the row
            // selected when it is shown.
            chatListView.SetSelection(chatListView.Count - 1);
        }

        private Android.App.Activity Activity => this;

        /// <summary>
        /// Tracks the keyboard from the height reported by the layout; a height of 0 means the
        /// keyboard is hidden.
        /// </summary>
        public void OnSizeChanged(int height)
        {
            Rect localRect = new Rect();
            Activity.Window.DecorView.GetWindowVisibleDisplayFrame(localRect);

            IWindowManager wm = GetSystemService("window").JavaCast<IWindowManager>();
            // Returns before any state changes if the window service or its display is
            // unavailable.
            if (wm == null || wm.DefaultDisplay == null)
            {
                return;
            }

            // keyboardVisible still holds the previous value here, so a height is saved only while
            // the keyboard was already open and the height exceeds 50 dp. For example, at density
            // 1 a height of 300 is saved, but 40 is not.
            if (height > AndroidUtilities.Dp(50) && keyboardVisible)
            {
                keyboardHeight = height;

            }

            if (showingEmoji)
            {
                int newHeight = 0;
                newHeight = keyboardHeight;
                // When showingEmoji is set, the emoji window is resized to the full display width
                // and the last saved keyboard height. The size is assigned only if one of them
                // differs.
                if (windowLayoutParams.Width != AndroidUtilities.displaySize.X || windowLayoutParams.Height != newHeight)
                {
                    windowLayoutParams.Width = AndroidUtilities.displaySize.X;
                    windowLayoutParams.Height = newHeight;
                }

            }

            bool oldValue = keyboardVisible;
            // Updated after the keyboardHeight check above, which relies on the old value.
            keyboardVisible = height > 0;
            if (keyboardVisible && sizeNotifierRelativeLayout.PaddingBottom > 0)
            {

            }
            else if (!keyboardVisible && keyboardVisible != oldValue)
            {
                if (showingEmoji)
                {

                }

            }


        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

        }

        public virtual int StatusBarHeight
        {
            get
            {
                int result = 0;
                // Looks up the platform dimension "status_bar_height". GetIdentifier returns 0
                // when it is missing, so the result stays 0.
                int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
                if (resourceId > 0)
                {
                    result = Resources.GetDimensionPixelSize(resourceId);
                }
                return result;
            }
        }
        protected override void OnPause()
        {
            base.OnPause();

        }
#region Chatbot Handling

        public Chatbot.IChatBotDelegate ChatbotDelegate { get; set; }

        public Chatbot.IChatBotInputToolbarDelegate ChatbotInputToolBarDelegate { get; set; }

        public Chatbot.InputToolBarMode ToolBarMode { get; set; }

             public string DoneButtonTitle { get; set; }

        // region Chat Bot Handling


        public void ConfigureChatBotDefaults()
        {
            // Only records the mode; it does not restore views hidden by the Set*InputToolbarMode
            // methods.
            ToolBarMode = Chatbot.InputToolBarMode.DefaultInput;
        }

   

        protected void ResetInputToolbarHeight(bool animate, Action completionBlock = null)
        {
            // Hides the toolbar without changing its height; the 500 and dimAlpha values are
            // passed through to HideToolbar, which does not read them.
            HideToolbar(animate, 500, completionBlock, false);
        }

        private void HideDefaultToolbarContentViews()
        {
            // Hides the default text, send, photo, video and record controls so that only the
            // chatbot input view shows in BottomToolbar.
            chatEditText1.Visibility = ViewStates.Gone;
            enterChatView1.Visibility = ViewStates.Gone;
            photoButton.Visibility = ViewStates.Gone;
            videoButton.Visibility = ViewStates.Gone;
            mRecordVoiceButton.Visibility = ViewStates.Gone;
        }


        public void SetPhoneNumberInputToolbarMode()
        {
           // Each Set*InputToolbarMode method follows the same order: set ToolBarMode, hide the
           // default controls, remove the previous chatbot view by chatbotInputViewId, add the new
           // view, then show the toolbar.
           this.ToolBarMode = ZenvoRio.Chatbot.InputToolBarMode.PhoneNumberInput;
           HideDefaultToolbarContentViews();

            // Removing the old view first keeps only one view with chatbotInputViewId in the
            // toolbar; otherwise FindViewById would return just the first match.
            if (BottomToolbar.FindViewById(chatbotInputViewId) is ChatbotInputBaseView currentContainerView)
            {
                // Remove the view
                BottomToolbar.RemoveView(currentContainerView);
            }

            // ReLayout our layout to account for the removed views..
            BottomToolbar.RequestLayout();
            
            // Builds the view with a fresh view model whose Id is "1"; the toolbar and fonts are
            // passed in for layout and styling.
            var textInputView = new ChatbotPhoneNumberTextInputView(this, new ChatbotPhoneNumberInputViewModel { Id = "1" }, BottomToolbar, this.customFont, this.customFontBold);
            textInputView.Id = chatbotInputViewId;
            // Sends the user's answer to the toolbar delegate together with the toolbar and the
            // view that produced it. If no delegate is set, the null-conditional call drops the
            // answer.
            textInputView.OnChatbotInputSend += (InputToolBarMode ToolbarMode, List<IChatbotInputType> InputViewModel) =>
            {
                this.ChatbotInputToolBarDelegate?.ChatbotInputItemSelected(this.BottomToolbar, InputViewModel, textInputView);
            };

            this.BottomToolbar.AddView(textInputView);
            this.BottomToolbar.RequestLayout();
            // The 500 ms argument is not used; ShowToolbar applies its own 1000 ms duration when
            // animated.
            this.ShowToolbar(true, 500, null, false);
        }

        public void SetFreeTextInputToolbarMode()
        {
            /**
            * For Text input, the sent event can be called from the keyboardSend button or the DoneButton SendButton.
            */
            this.ToolBarMode = ZenvoRio.Chatbot.InputToolBarMode.TextOnlyInput;
            HideDefaultToolbarContentViews();

            if (BottomToolbar.FindViewById(chatbotInputViewId) is ChatbotInputBaseView currentContainerView)
            {
                // Remove the view
                BottomToolbar.RemoveView(currentContainerView);
            }

            // ReLayout our layout to account for the removed views..
            BottomToolbar.RequestLayout();
            
            // Same sequence as the phone number mode, with a free-text view instead.
            var textInputView = new ChatbotFreeTextInputView(this, new ChatbotFreeTextInputViewModel { Id = "1" }, BottomToolbar, this.customFont, this.customFontBold);
            textInputView.Id = chatbotInputViewId;
            textInputView.OnChatbotInputSend += (InputToolBarMode ToolbarMode, List<IChatbotInputType> InputViewModel) =>
            {
                this.ChatbotInputToolBarDelegate?.ChatbotInputItemSelected(this.BottomToolbar, InputViewModel, textInputView);
            };

            this.BottomToolbar.AddView(textInputView);
            this.BottomToolbar.RequestLayout();
            this.ShowToolbar(true, 500, null, false);
        }

        public void SetDatePickerInputToolbarMode(ChatbotDatePickerInputViewModel viewModel)
        {
            // The date picker shares SingleOptionInput with SetSingleOptionInputToolbarMode, since
            // only one date is chosen.
            this.ToolBarMode = InputToolBarMode.SingleOptionInput; // single date
            HideDefaultToolbarContentViews();

            if (BottomToolbar.FindViewById(chatbotInputViewId) is ChatbotInputBaseView currentContainerView)
            {
                // Remove the view
                BottomToolbar.RemoveView(currentContainerView);
            }
            BottomToolbar.RequestLayout();


            // Only Min_Date and Max_Date are copied from the caller's model into a new one with Id
            // "1". Any other fields on viewModel do not reach the view.
            var datePickerView = new ChatbotDatePickerInputView(this, new ChatbotDatePickerInputViewModel { Id = "1", Min_Date = viewModel.Min_Date, Max_Date = viewModel.Max_Date}, BottomToolbar, this.customFont, this.customFontBold);
            datePickerView.Id = chatbotInputViewId;
            datePickerView.OnChatbotInputSend += (InputToolBarMode ToolbarMode, List<IChatbotInputType> InputViewModel) =>
            {
                this.ChatbotInputToolBarDelegate?.ChatbotInputItemSelected(this.BottomToolbar, InputViewModel, datePickerView);
            };

            this.BottomToolbar.AddView(datePickerView);
            this.BottomToolbar.RequestLayout();
            this.ShowToolbar(true, 500, null, false);
        }

        public void SetMultiOptionInputToolbarMode(List<ChatbotMultiOptionInputViewModel> optionItems)
        {
            this.ToolBarMode = InputToolBarMode.MultiOptionInput; // multiple options
            HideDefaultToolbarContentViews();

            if (BottomToolbar.FindViewById(chatbotInputViewId) is ChatbotInputBaseView currentContainerView)
            {
                // Remove the view
                BottomToolbar.RemoveView(currentContainerView);
            }
            BottomToolbar.RequestLayout();


            // The caller's option list is passed directly to the view, not wrapped in a new model.
            var multiOptionView = new ChatbotMultipleOptionInputView(this, optionItems, BottomToolbar, this.customFont, this.customFontBold);
            multiOptionView.Id = chatbotInputViewId;
            multiOptionView.OnChatbotInputSend += (InputToolBarMode ToolbarMode, List<IChatbotInputType> InputViewModel) =>
            {
                this.ChatbotInputToolBarDelegate?.ChatbotInputItemSelected(this.BottomToolbar, InputViewModel, multiOptionView);
            };

            this.BottomToolbar.AddView(multiOptionView);
            this.BottomToolbar.RequestLayout();
            this.ShowToolbar(true, 500, null, false);
        }

        public void SetSingleOptionInputToolbarMode(List<ChatbotSingleOptionInputViewModel> items)
        {
            this.ToolBarMode = InputToolBarMode.SingleOptionInput; // single option
            HideDefaultToolbarContentViews();

            if (BottomToolbar.FindViewById(chatbotInputViewId) is ChatbotInputBaseView currentContainerView)
            {
                // Remove the view
                BottomToolbar.RemoveView(currentContainerView);
            }
            BottomToolbar.RequestLayout();


            // Like the multi-option mode, the caller's list goes straight to the view and its
            // answer is forwarded to the same delegate.
            var singleOptionView = new ChatbotSingleOptionInputView(this, items, BottomToolbar, this.customFont, this.customFontBold);
            singleOptionView.Id = chatbotInputViewId;
            singleOptionView.OnChatbotInputSend += (InputToolBarMode ToolbarMode, List<IChatbotInputType> InputViewModel) =>
            {
                this.ChatbotInputToolBarDelegate?.ChatbotInputItemSelected(this.BottomToolbar, InputViewModel, singleOptionView);
            };

            this.BottomToolbar.AddView(singleOptionView);
            this.BottomToolbar.RequestLayout();
            this.ShowToolbar(true, 500, null, false);
        }
        #endregion
    }
}
