/*
 * Builds a chatbot answer panel of option checkboxes inside a scroll view plus a Done button, and
 * sends the checked options as MultiOptionInput. Each checkbox's Tag marks it as combinable (111)
 * or exclusive (222). The click handlers use these tags and a shared list of all checkboxes to
 * clear conflicting boxes. They also keep Done enabled only while at least one box is checked.
 * Done maps the checked boxes back to their view models by matching label text.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace ZenvoRio.Chatbot
{
    public class ChatbotMultipleOptionInputView : ChatbotInputBaseView
    {
        /// <summary>
        /// Option view models in display order; Initialize builds one checkbox per entry, and Done
        /// returns the checked entries in this same order.
        /// </summary>
        List<ChatbotMultiOptionInputViewModel> ViewModel;

        public ChatbotMultipleOptionInputView(Context context, List<ChatbotMultiOptionInputViewModel> LstMultipleOptionViewModels, Android.Views.View AnchorView,Android.Graphics.Typeface CustomFont,Android.Graphics.Typeface CustomFontBold) : base(context, AnchorView)
        {
            // ViewModel and the fonts are set before Init() is called; Initialize reads both.
            ViewModel = LstMultipleOptionViewModels;
            this.CustomFont = CustomFont;
            this.CustomFontBold = CustomFontBold;
            Init();
        }

        protected override void Initialize()
        {
            base.Initialize();
            this.AddView(SpaceView);
            var nestedScrollView = new NestedScrollView(this.Context)
            {
                LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent, 0.15f)
            };
            var stackLayout = new LinearLayout(this.Context)
            {
                LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent),
                Orientation = Orientation.Vertical
            };

            var buttonlayoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            buttonlayoutParams.Gravity = GravityFlags.Center;
            buttonlayoutParams.RightMargin = 20;
            var btnDone = new Button(Context) { Text = Context.Resources.GetString(Resource.String.ChatbotDoneButtonText), Gravity = GravityFlags.Center, LayoutParameters = buttonlayoutParams };
            btnDone.SetBackgroundDrawable(Context.GetDrawable(Resource.Drawable.primaryButtonBackground));
            btnDone.SetTextColor(Color.White);
            
            // Done starts disabled; a checkbox click handler next updates its state.
            btnDone.Enabled = false;
            btnDone.Clickable = false;

            // An exception from SetTypeface is swallowed, and the button keeps its default
            // typeface.
            try
            {
                if (CustomFont != null)
                {
                    btnDone.SetTypeface(CustomFont, TypefaceStyle.Normal);
                }
            }
            catch
            {

            }

            // Shared by every click handler below; handlers run only on user clicks after the loop
            // has added all boxes, so each sees the full list.
            var allCheckboxesList = new List<CheckBox>();
            // One LayoutParams instance is shared by all checkboxes.
            var layoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            layoutParams.TopMargin = 0;
            layoutParams.BottomMargin = 5;
            layoutParams.RightMargin = 40;
            // viewIndex counts boxes as they are built so the last one can get the borderless
            // background; with 3 options, ++viewIndex reaches 3 on the third box.
            var viewCount = ViewModel.Count;
            var viewIndex = 0;
            foreach (var v in ViewModel)
            {
                var cbMultiOption = new CheckBox(Context)
                {
                    Text = v.LabelText,
                    Checked = v.isPreSelected,
                    TextSize = 16,
                    LayoutParameters = layoutParams,
                    LayoutDirection = LayoutDirection.Rtl
                };
                // Tag 111 marks an option that may combine with others and 222 marks an exclusive
                // one; the click handler reads these back.
                cbMultiOption.Tag = v.MultiSelectable ? 111 : 222;

                cbMultiOption.SetBackgroundDrawable(Context.GetDrawable(Resource.Drawable.buttonBackground));
                cbMultiOption.SetTextColor(Color.ParseColor("#118656"));
                try
                {
                    if (CustomFont != null)
                    {
                        cbMultiOption.SetTypeface(CustomFont, TypefaceStyle.Normal);
                    }
                }
                catch
                {

                }
                // CheckBox toggles its own Checked state before Click fires, so here Checked
                // already shows the new state of the clicked box.
                cbMultiOption.Click += (sender, e) =>
                {
                    var clickedCheckboxTag = (int)cbMultiOption.Tag;
                    bool? isClickedCheckboxMultiOption = null;
                    if (clickedCheckboxTag == 111)
                    {
                        isClickedCheckboxMultiOption = true;
                    }
                    else if (clickedCheckboxTag == 222)
                    {
                        isClickedCheckboxMultiOption = false;
                    }
                    // A tag other than 111 or 222 leaves the flag null and skips both clearing
                    // rules.
                    if (isClickedCheckboxMultiOption.HasValue && isClickedCheckboxMultiOption.HasValue)
                    {
                        // When an exclusive box is clicked, every other checked box is cleared,
                        // whether the click checked or unchecked this one. Example: A and B are
                        // combinable and checked, C is exclusive; clicking C leaves only C
                        // checked.
                        if (isClickedCheckboxMultiOption.Value == false)
                        {
                            foreach (var singleCheckbox in allCheckboxesList)
                            {
                                if (cbMultiOption != singleCheckbox)
                                {
                                    if (singleCheckbox.Checked)
                                    {
                                        singleCheckbox.Checked = false;
                                    }
                                }
                            }
                        }
                        else if (isClickedCheckboxMultiOption.Value == true)
                        {
                            // When a combinable box is clicked, only exclusive boxes are cleared,
                            // so other combinable choices stay. Continuing the example, clicking A
                            // then clears C and leaves A checked.
                            foreach (var singleCheckbox in allCheckboxesList)
                            {
                                if (cbMultiOption != singleCheckbox)
                                {
                                    var singleCheckboxTag = (int)singleCheckbox.Tag;
                                    var isSingleCheckboxExclusive = (singleCheckboxTag == 222);
                                    if (singleCheckbox.Checked && isSingleCheckboxExclusive == true)
                                    {
                                        singleCheckbox.Checked = false;
                                    }

                                }

                            }
                        }
                    }
                  



                    // The flag stays true only when no box is checked, and then Done is disabled.
                    var isNoCheckboxSelected = true;

                    foreach (var singleCheckbox in allCheckboxesList)
                    {
                        if (singleCheckbox.Checked)
                        {
                            isNoCheckboxSelected = false;
                            break;
                        }
                    }

                    if (isNoCheckboxSelected)
                    {
                        btnDone.Enabled = false;
                        btnDone.Clickable = false;
                    }
                    else
                    {
                        btnDone.Enabled = true;
                        btnDone.Clickable = true;
                    }
                };
                cbMultiOption.SetPadding(10, 20, 10, 20);
                if (++viewIndex == viewCount)
                {
                    cbMultiOption.SetBackgroundDrawable(Context.GetDrawable(Resource.Drawable.buttonBackgroundNoBorder));
                }
                stackLayout.AddView(cbMultiOption);
                allCheckboxesList.Add(cbMultiOption);
            }
            btnDone.Click += (sender, e) =>
            {
                // Collects the checked options in ViewModel order by finding each model's checkbox
                // through its LabelText. With duplicate labels, Find returns the first such box,
                // so those models share its state.
                var selectedInputViewModels = ViewModel.FindAll(MultiOptionInputViewModel =>
                {
                    var checkeditem = allCheckboxesList.Find(obj => obj.Text == MultiOptionInputViewModel.LabelText);
                    return checkeditem.Checked;


                });
                // The List constructor copies the models as IChatbotInputType, which relies on
                // ChatbotMultiOptionInputViewModel converting to that interface.
                InvokeChatbotInputSendEvent(InputToolBarMode.MultiOptionInput, new List<IChatbotInputType>(selectedInputViewModels));
                // Done is disabled after sending; a later checkbox click re-enables it while any
                // box stays checked.
                btnDone.Enabled = false;
                btnDone.Clickable = false;
            };
            stackLayout.AddView(SpaceView);
            nestedScrollView.AddView(stackLayout);
            this.AddView(nestedScrollView);
            this.AddView(btnDone);
            this.AddView(SpaceView);
        }
    }
}
