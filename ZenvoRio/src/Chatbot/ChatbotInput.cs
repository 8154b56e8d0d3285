/*
 * Builds the chatbot answer panels. Each concrete view extends ChatbotInputBaseView, creates its
 * controls in an Initialize override, and reports the user's answer by raising OnChatbotInputSend
 * with an InputToolBarMode and a list of the view-model objects defined at the top. Every
 * constructor first stores its model and fonts and then calls Init. Init runs Initialize and then
 * measures the built content against the anchor view's parent, so that it can split that parent's
 * height between the panel and the anchor. The DatePicker extensions at the end turn DateTime
 * bounds into epoch milliseconds for the picker.
 */
using System;
using System.Collections.Generic;
using Android.Text;
using Android.Graphics;
using Android.Widget;
using Android.Views;
using Android.Content.Res;
using Android.Content;
using Android.Views.InputMethods;
using Android.Graphics.Drawables;
using Android.Animation;
using Android;
using System.Linq;

namespace ZenvoRio.Chatbot
{
    //View Models

    public class ChatbotSingleOptionInputViewModel : IChatbotInputType
    {
        public string Id { get; set; }
        public bool isPreSelected { get; set; }
        public bool isUniqueChoice{ get; set; }
        public string LabelText { get; set; }
    }

    public class ChatbotMultiOptionInputViewModel : IChatbotInputType
    {
        public string Id { get; set; }
        public bool isPreSelected { get; set; }
        public bool isUniqueChoice { get; set; }
        public string LabelText { get; set; }
        public bool MultiSelectable { get; set; }
    }

    public class ChatbotDatePickerInputViewModel : IChatbotInputType
    {
        public string Id { get; set; }
        public DateTime Min_Date { get; set; }
        public DateTime Max_Date { get; set; }
        public DateTime Set_Date { get; set; }
    }

    public class ChatbotFreeTextInputViewModel : IChatbotInputType
    {
        public string Id { get; set; }
        public string Text { get; set; }
    }

    public class ChatbotPhoneNumberInputViewModel : IChatbotInputType
    {
        public string Id { get; set; }
        public string PhoneNumber { get; set; }
    }

    public class ChatBot
    {
        public ChatBot()
        {

        }
    }

    public abstract class ChatbotInputBaseView : LinearLayout
    {
        //All input extend from this, and all inputs must call Init();
        readonly View AnchorView;
        /// <summary>
        /// Each derived constructor assigns the fonts before Init runs, so Initialize can read
        /// them. A null font leaves the platform default in place.
        /// </summary>
        public Typeface CustomFont;
        public Typeface CustomFontBold;

        /// <summary>
        /// Handlers receive the mode that names which kind of input answered, plus the answered
        /// models. Every send in this file passes a list with exactly one model, and where that
        /// model carries a value (Text, Set_Date) it is updated in place before sending.
        /// </summary>
        public delegate void ChatbotInput(InputToolBarMode ToolbarMode,List<IChatbotInputType> InputViewModel);
        public event ChatbotInput OnChatbotInputSend;

        public ChatbotInputBaseView(Context context, View AnchorView) : base(context)
        {
            this.AnchorView = AnchorView;
        }
        /// <summary>
        /// Initializer - Base view and dynamically sets height of the containers
        /// </summary>
        protected void Init()
        {
            // Initialize must run first. It assigns LayoutParameters, which the height split below
            // writes to, and it adds the children that GetMeasurments measures.
            Initialize();

            if (AnchorView != null)
            {
                // The anchor must already sit in a ViewGroup that has been laid out, because the
                // cast is not null-checked and a parent that has not been laid out reports Height
                // 0. Example: a parent height of 1600 gives 800 here; a measured need of 1000
                // exceeds that, so this panel is capped at 800 and the anchor gets 1600 - 800 =
                // 800.
                var HalfofScreen = ((AnchorView.Parent as ViewGroup).Height / 2);

                int MyInputViewRequiredHeight = GetMeasurments(AnchorView.Parent as ViewGroup).Height;

                if (MyInputViewRequiredHeight > HalfofScreen)
                {
                    this.LayoutParameters.Height = HalfofScreen;
                    AnchorView.LayoutParameters.Height = (AnchorView.Parent as ViewGroup).Height - HalfofScreen;
                }
                else
                {
                    AnchorView.LayoutParameters.Height = MyInputViewRequiredHeight;
                }
            }
        }

        /// <summary>
        /// Method to be overriden per highlevel Input class that Initialises the elements
        /// </summary>
        protected virtual void Initialize()
        {
            LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);

            Orientation = Orientation.Vertical;
        }

        ViewGroup.LayoutParams GetMeasurments(View ParentView)
        {
            // Measures with the parent's exact width and an unspecified height, so MeasuredHeight
            // is the full, uncapped natural height of the content. The returned LayoutParams only
            // carries that width and height to the caller.
            Measure(View.MeasureSpec.MakeMeasureSpec(ParentView.Width, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
            return new LayoutParams(MeasuredWidth, MeasuredHeight);
        }

        /// <summary>
        /// This method invokes the ChatbotInputSend event
        /// </summary>
        /// <param name="ToolbarMode"></param>
        /// <param name="InputViewModel"></param>
        protected void InvokeChatbotInputSendEvent(InputToolBarMode ToolbarMode, List<IChatbotInputType> InputViewModel)
        {
            // With no subscriber, the ?. skips the call and the answer goes nowhere.
            OnChatbotInputSend?.Invoke(ToolbarMode, InputViewModel);
        }

        /// <summary>
        /// Hides Android keyboard
        /// </summary>
        protected void HideKeyboard()
        {
            var inputmethodmanager = Context.GetSystemService(Context.InputMethodService) as InputMethodManager;
            // FindFocus searches only this panel's own hierarchy. When nothing inside it holds
            // focus, the keyboard is left as it is.
            var currentfocus = this.FindFocus();
            if (currentfocus != null)
            {
                inputmethodmanager.HideSoftInputFromWindow(currentfocus.WindowToken, 0);
            }
        }

       protected View SeperatorView
        {
            get
            {
                // Each get builds a new 3-pixel line, because a View can have only one parent.
                // Reading the property once per separator therefore yields a fresh child every
                // time.
                var seperator = new View(Context);
                seperator.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, 3);
                seperator.SetBackgroundColor(Resources.GetColor(Resource.Color.notification_icon_bg_color, Context.Theme));
                
                return seperator;

            }
        }
        protected View SpaceView
        {
            get
            {
                // Each read gives a fresh 20-pixel spacer, for the same single-parent reason.
                var space = new Space(Context);
                space.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, 20);
                return space;

            }
        }

        protected View OptionSeperatorView
        {
            get
            {
                // A 3-pixel line like SeperatorView, but translucent white; it is used between the
                // single-option buttons.
                var seperator = new View(Context);
                seperator.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, 3);
                seperator.SetBackgroundColor(Android.Graphics.Color.ParseColor("#50FFFFFF"));
                
                return seperator;

            }
        }

       
    }

    /// <summary>
    /// This creates a single option input view that contains 1 or more SingleOptionInput's
    /// </summary>
    public class ChatbotSingleOptionInputView : ChatbotInputBaseView
    {
        /// <summary>
        /// Models in display order. Each button's click sends the one model that button was built
        /// from.
        /// </summary>
        List<ChatbotSingleOptionInputViewModel> LstSingleOptionViewModels;
        /// <summary>
        /// Every option button is kept here so that one click can make them all unclickable.
        /// </summary>
        List<Button> allButtonsList = new List<Button>();
        public ChatbotSingleOptionInputView(Context context, List<ChatbotSingleOptionInputViewModel> LstViewModels, View AnchorView, Typeface CustomFont, Typeface CustomFontBold) 
            : base(context, AnchorView)
        {
            LstSingleOptionViewModels = LstViewModels;
            this.CustomFont = CustomFont;
            this.CustomFontBold = CustomFontBold;
            // Init is called only after the list and fonts are stored, because Initialize reads
            // them.
            Init();
        }

        protected override void Initialize()
        {
            base.Initialize();

            this.AddView(SpaceView);
            // One LayoutParams instance, with a 20-pixel right margin, is shared by this panel,
            // the scroll view and the options container.
            var LayoutParam = new LinearLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
            LayoutParam.LeftMargin = 0;
            LayoutParam.RightMargin = 20;

            LayoutParameters = LayoutParam;

            // The options sit inside a NestedScrollView, so a list taller than the height Init
            // allows can still be scrolled.
            var NestScrollView = new global::Android.Support.V4.Widget.NestedScrollView(Context);
            NestScrollView.LayoutParameters = LayoutParam;

            var OptionsContainer = new LinearLayout(Context);
            OptionsContainer.LayoutParameters = LayoutParam;
            OptionsContainer.Orientation = Orientation.Vertical;

            // These two counters find the last option. With 3 options the index reaches 3 on the
            // third pass, and that button gets the borderless background.
            int positionCount = LstSingleOptionViewModels.Count;
            int positionCountIndex = 0;

            foreach (ChatbotSingleOptionInputViewModel SingleOptionViewModel in LstSingleOptionViewModels)
            {
                var MyOptionTextView = new Button(Context)
                {
                    Text = SingleOptionViewModel.LabelText,
                    Gravity = GravityFlags.Center,
                };

                OptionsContainer.AddView(MyOptionTextView);
                allButtonsList.Add(MyOptionTextView);

                MyOptionTextView.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
                MyOptionTextView.SetBackgroundDrawable(Context.GetDrawable(Resource.Drawable.buttonBackground));
                MyOptionTextView.SetTextColor(Android.Graphics.Color.ParseColor("#118656"));

                try
                {
                    if (CustomFont != null)
                    {
                        MyOptionTextView.SetTypeface(CustomFont, TypefaceStyle.Normal);
                    }
                }
                catch { }

                // Removing the StateListAnimator drops the Button's default press and elevation
                // animation.
                MyOptionTextView.StateListAnimator = null;
                // The handler captures this pass's model and sends it alone as a SingleOptionInput
                // answer. It then disables every button, so no second option can be sent from this
                // panel.
                MyOptionTextView.Click += (sender, e) =>
                {
                    List<IChatbotInputType> InputViewModel = new List<IChatbotInputType>();
                    InputViewModel.Add(SingleOptionViewModel);
                    InvokeChatbotInputSendEvent(InputToolBarMode.SingleOptionInput, InputViewModel);
                    DisableAllButtons();
                };

                // A separator goes between options but not after the last one, so 3 options get 2
                // separators.
                if (LstSingleOptionViewModels.IndexOf(SingleOptionViewModel) != LstSingleOptionViewModels.Count - 1)
                {
                    OptionsContainer.AddView(OptionSeperatorView);

                }
                positionCountIndex +=1;

                if(positionCountIndex == positionCount)
                {
                    MyOptionTextView.SetBackgroundDrawable(Context.GetDrawable(Resource.Drawable.buttonBackgroundNoBorder));
                }
            }
            OptionsContainer.AddView(SpaceView);

            NestScrollView.AddView(OptionsContainer);
            this.AddView(NestScrollView);
        }

        void DisableAllButtons()
        {
            // Only Clickable is cleared, not Enabled, so the buttons keep their normal look while
            // ignoring clicks.
            foreach(var button in allButtonsList)
            {
                button.Clickable = false;
            }
        }

    }

    /// <summary>
    /// This creates a free text input view that contains 1 FreeTextInput that needs its own handling for font and styling
    /// </summary>
    public class ChatbotFreeTextInputView : ChatbotInputBaseView
    {

        /// <summary>
        /// The same model instance is used for every send, and its Text is overwritten each time.
        /// </summary>
        ChatbotFreeTextInputViewModel FreeTextViewModel;
        public ChatbotFreeTextInputView(Context context, ChatbotFreeTextInputViewModel FreeTextViewModel,View AnchorView, Typeface CustomFont, Typeface CustomFontBold) 
            : base(context, AnchorView)
        {
            this.FreeTextViewModel = FreeTextViewModel;
            this.CustomFont = CustomFont;
            this.CustomFontBold = CustomFontBold;
            Init();
        }

        protected override void Initialize()
        {
            base.Initialize();

            var LayoutContainer = new LinearLayout(Context)
            {
                LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent),
                Orientation = Orientation.Horizontal
            };

            // Declared as null ahead of the EditorAction handler so the handler can capture the
            // variable. It is assigned further down, still inside Initialize, before the panel can
            // be shown.
            ImageButton FreeSendButton = null;

            var FreeEditText = new EditText(Context);

            FreeEditText.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent, 0.15f);
            FreeEditText.Background = null;
            FreeEditText.SetPadding(20, 0, 0, 0);
            FreeEditText.SetSingleLine(false);
            FreeEditText.InputType = Android.Text.InputTypes.TextFlagMultiLine;
            FreeEditText.SetHintTextColor(Android.Graphics.Color.ParseColor("#c4c0bd"));
            FreeEditText.Hint = Resources.GetString(Resource.String.type_your_message);
            // Setting Send as the IME action puts a send key on the keyboard; EditorAction below
            // handles it.
            FreeEditText.ImeOptions = Android.Views.InputMethods.ImeAction.Send;
            FreeEditText.TextAlignment = TextAlignment.ViewStart;

            try
            {
                if (CustomFont != null)
                {
                    FreeEditText.SetTypeface(CustomFont, TypefaceStyle.Normal);
                }
            }
            catch { }

            FreeEditText.EditorAction += (object sender, global::Android.Widget.TextView.EditorActionEventArgs e) =>
            {
                // Only the Send action produces an answer. With an empty field the keyboard is
                // still hidden, but nothing is sent.
                if (e.ActionId == global::Android.Views.InputMethods.ImeAction.Send)
                {
                    HideKeyboard();
                    if (FreeEditText.Length() != 0)
                    {
                        FreeTextViewModel.Text = FreeEditText.Text;
                        List<IChatbotInputType> InputViewModel = new List<IChatbotInputType>();
                        InputViewModel.Add(FreeTextViewModel);
                        InvokeChatbotInputSendEvent(InputToolBarMode.TextOnlyInput, InputViewModel);
                        // After a send the button is switched off. Typing again turns it back on
                        // through AfterTextChanged.
                        FreeSendButton.Enabled = false;
                        FreeSendButton.Clickable = false;
                    }
                }
            };

            LayoutContainer.AddView(FreeEditText);

            FreeSendButton = new ImageButton(Context);
            FreeSendButton.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent, 0.85f);
            FreeSendButton.SetImageResource(Resource.Drawable.ic_chat_send);
            // The button starts off because the field starts empty. AfterTextChanged turns it on
            // once there is text.
            FreeSendButton.Enabled = false;
            FreeSendButton.Clickable = false;
            FreeSendButton.SetBackgroundDrawable(Context.GetDrawable(Resource.Drawable.primaryButtonBackground));
            FreeSendButton.Click += (sender, e) =>
            {
                HideKeyboard();
                FreeTextViewModel.Text = FreeEditText.Text;
                List<IChatbotInputType> InputViewModel = new List<IChatbotInputType>();
                InputViewModel.Add(FreeTextViewModel);
                InvokeChatbotInputSendEvent(InputToolBarMode.TextOnlyInput, InputViewModel);
                FreeSendButton.Enabled = false;
                FreeSendButton.Clickable = false;
            };

            LayoutContainer.AddView(FreeSendButton);

            FreeEditText.AfterTextChanged+= (sender, e) =>
            {
                // Ties the button state to the field. Empty means disabled with the ic_chat_send
                // icon; any text means enabled with ic_chat_send_active.
                if (FreeEditText.Length() == 0)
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
                if(!FreeEditText.Text.ToString().Equals(""))
                {
                    FreeSendButton.SetImageResource(Resource.Drawable.ic_chat_send);

                }
            };

            this.AddView(LayoutContainer);

        }
    }

    public class ChatbotDatePickerInputView : ChatbotInputBaseView
    {
        private ChatbotDatePickerInputViewModel DatePickerInputViewModel;
        protected View datepickerContainerView;
        protected DatePicker datePickerCtrl;
        protected Button btnDone;

        public ChatbotDatePickerInputView(Context context, ChatbotDatePickerInputViewModel viewModel, View AnchorView, Typeface CustomFont, Typeface CustomFontBold)
            : base(context, AnchorView)
        {
            DatePickerInputViewModel = viewModel;
            this.CustomFont = CustomFont;
            this.CustomFontBold = CustomFontBold;
            Init();
        }

        protected override void Initialize()
        {
            base.Initialize();
            this.AddView(SpaceView);

            var inflater = LayoutInflater.From(this.Context);

            // The layout is inflated without a parent and added as the last child below. It must
            // contain a DatePicker with id datePickerCtrl and a Button with id btnDone, or
            // FindViewById returns null for the missing one.
            datepickerContainerView = inflater.Inflate(Resource.Layout.datepicker_spinner_mode, null, false);
            datePickerCtrl = datepickerContainerView.FindViewById<DatePicker>(Resource.Id.datePickerCtrl);
            btnDone = datepickerContainerView.FindViewById<Button>(Resource.Id.btnDone);

            btnDone.Enabled = true;
            btnDone.SetBackgroundDrawable(Context.GetDrawable(Resource.Drawable.primaryButtonBackground));
            btnDone.SetTextColor(Color.White);
            // Both bounds go through the extension methods at the end of this file. A minimum
            // before 1970 is clamped, while a maximum before 1970 throws ArgumentException from
            // inside the constructor.
            datePickerCtrl.SetMinDate(DatePickerInputViewModel.Min_Date);
            datePickerCtrl.SetMaxDate(DatePickerInputViewModel.Max_Date);

            // Each click writes the picker's current date into Set_Date and sends the same model
            // again as a DatePickerInput answer.
            btnDone.Click += (sender, e) =>
            {
                DatePickerInputViewModel.Set_Date = datePickerCtrl.DateTime;
                List<IChatbotInputType> InputViewModel = new List<IChatbotInputType>();
                InputViewModel.Add(DatePickerInputViewModel);
                InvokeChatbotInputSendEvent(InputToolBarMode.DatePickerInput, InputViewModel);
            };

            try
            {
                if (CustomFont != null)
                {
                    btnDone.SetTypeface(CustomFont, TypefaceStyle.Normal);
                }
            }
            catch { }

            this.AddView(datepickerContainerView);

        }
    }

    public static class DatePickerViewExtensions
    {
        public static void SetMinDate(this DatePicker picker, DateTime dt)
        {

            // Converts the date to milliseconds since 1970-01-01, the form DatePicker.MinDate
            // takes. Earlier dates are raised to 1970-01-01, which gives 0. Example: 1970-01-02
            // gives 86,400,000.
            DateTime beginningOfTime = new DateTime(1970, 1, 1);
            if (dt.CompareTo(beginningOfTime) < 0)
            {
                dt = beginningOfTime;
            }
            TimeSpan ts = dt - beginningOfTime;
            // The cast to long drops any fraction of a millisecond.
            picker.MinDate = (long)ts.TotalMilliseconds;
        }

        public static void SetMaxDate(this DatePicker picker, DateTime dt)
        {
            // Uses the same conversion as SetMinDate, but a date before 1970 throws instead of
            // being clamped.
            DateTime beginningOfTime = new DateTime(1970, 1, 1);
            if (dt.CompareTo(beginningOfTime) < 0)
            {
                throw new ArgumentException("Must be >= Java's min DateTime of 1/1970");
            }
            TimeSpan ts = dt - beginningOfTime;
            picker.MaxDate = (long)ts.TotalMilliseconds;
        }
    }
}
