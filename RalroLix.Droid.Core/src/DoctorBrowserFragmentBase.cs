/*
 * Shows medical categories as vertically paged child fragments next to an icon slider list and
 * keeps the two in step. A refresh runs OnRefreshBegin, then Refresh, then LoadAndDisplayData,
 * which fetches the categories through LoadRemoteData. Back on the UI thread,
 * InstantiateChildFragments builds one page per category and InitializeMenu fills the slider with
 * the matching icons. Selecting a pager page scrolls the list, and a user scroll that settles or
 * an item click moves the pager. A tutorial sequence is shown after a load while the page is
 * visible, or when the page first becomes visible after a load; it is shown once unless the info
 * menu forces it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Support.Design.Widget;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using Com.Ryanharter.Viewpager;
using IN.Dormetra.Cube.Views.Ptr;
using ServiceStack;
using Android.Support.V4.App;
using uk.co.deanwild.materialshowcaseview;
using uk.co.deanwild.materialshowcaseview.shape;
using Android.Graphics;
using uk.co.deanwild.materialshowcaseview.target;
using ServiceStack.Text;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// Base fragment for the category browser; subclasses set the two class-type strings, which are
    /// passed on to every category page.
    /// </summary>
    public class DoctorBrowserFragmentBase : RefreshableFragmentBase, AdapterView.IOnItemClickListener, View.IOnClickListener, AbsListView.IOnScrollListener, MaterialShowcaseSequence.IOnSequenceItemShownListener, MaterialShowcaseSequence.IOnSequenceItemDismissedListener
    {
        protected Android.Support.V7.Widget.Toolbar toolbar;
        protected TabLayout tabLayout;
        protected ViewPager viewPager;
        private Android.Support.V4.App.FragmentActivity myContext;
        protected LayoutInflater inflater;
        protected View RootView;
        protected GenericAdapter<string> mAdapter;
        protected ViewPagerStateAdapter viewPagerAdapter;
        protected List<MedicalCategoryDto> FeaturedCategories;
        protected List<string> Icons;
        protected SliderList categorySliderList;
        protected RelativeLayout categorySliderContainer;
        protected ImageView imgArrow;

        public string DoctorProfileClassType;//Must be set from subclasses/consumers of this base class
        public string CategoryDetailClassType;//Must be set from subclasses/consumers of this base class
        /// <summary>
        /// True only while a user-driven touch or fling is in progress, so that just those scrolls
        /// move the pager when they come to rest.
        /// </summary>
        private bool scrolling = false;
        private int currentPosition = 0;

        /// <summary>
        /// Set to true the first time the fragment becomes user-visible; the setter never sets it
        /// back to false.
        /// </summary>
        protected bool isVisible;
        /// <summary>
        /// Zero-based position of the tutorial step that demonstrates the slider; DisplayTutorial
        /// sets it to 4, which is step5's place in the sequence.
        /// </summary>
        protected int CategoriesMenuSliderStepIndex;
        protected int LastTutorialStepIndex;
        protected int ToolBarTutorialStepIndex;


        public override void OnAttach(Android.Content.Context context)
        {
            // The cast throws InvalidCastException if the host context is not a support
            // FragmentActivity.
            myContext = (FragmentActivity)context;
            base.OnAttach(context);
        }


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this the framework does not call OnCreateOptionsMenu for the fragment.
            HasOptionsMenu = true;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.doctor_browser_menu, menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menu_reload)
            {
                // Pull gestures are disabled in OnCreateView, so this delayed AutoRefresh is what
                // starts a reload; it leads to OnRefreshBegin and Refresh.
                BackgroundWorker.InvokeInBackgroundRunnable(() =>
                {
                    mPtrFrame.AutoRefresh();
                }, 1000);

                return true;
            }
            else if (item.ItemId == Resource.Id.menu_info)
            {
                // forceShow skips the single-use check, so the tutorial is shown again even after
                // it has been seen.
                DisplayTutorial(0, true);

                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            categorySliderList.OnItemClickListener = this;
            // The list scroll started here is programmatic, so OnScrollStateChanged leaves
            // scrolling false and the pager is not moved back when the scroll ends.
            viewPager.PageSelected += (sender, e) =>
            {
                SlideListToItemAtIndex(e.P0);
            };

            viewPager.SetPageTransformer(true, new VerticalPageTransformer());
            // Keeps up to 20 pages on each side of the current one alive, so category pages are
            // not torn down while paging.
            viewPager.OffscreenPageLimit = 20;
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.inflater = inflater;
            // attachToRoot is false because the fragment manager attaches the returned view to the
            // container.
            RootView = inflater.Inflate(Resource.Layout.doctorbrowser_fragment, container, false);

            mPtrFrame = RootView.FindViewById<PtrClassicFrameLayout>(Resource.Id.store_house_ptr_frame);
            ConfigurePtrRefresh();
            // The pull-to-refresh frame is configured so it cannot be pulled or enabled by the
            // user; only AutoRefresh and RefreshComplete drive it.
            mPtrFrame.SetDurationToClose(100);
            mPtrFrame.PinContent = true;
            mPtrFrame.PullToRefresh = false;
            mPtrFrame.Enabled = false;

            toolbar = RootView.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            viewPager = RootView.FindViewById<ViewPager>(Resource.Id.viewpager);
            tabLayout = RootView.FindViewById<TabLayout>(Resource.Id.tabs);
            categorySliderContainer = RootView.FindViewById<RelativeLayout>(Resource.Id.categorySliderContainer);
            categorySliderList = RootView.FindViewById<SliderList>(Resource.Id.categorySliderList);
            categorySliderList.TranslationX = -categorySliderList.Width;
            categorySliderList.SetOnScrollListener(this);
            imgArrow = RootView.FindViewById<ImageView>(Resource.Id.imgArrow);

            return RootView;
        }


        #region Categories Slider Code

        void AbsListView.IOnScrollListener.OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {

        }




        /// <summary>
        /// Posting to a Handler built on the current thread defers the 200 ms smooth scroll until
        /// the queued messages ahead of it have run.
        /// </summary>
        public void smoothScrollDeferred(int scrollByF, ListView viewF)
        {

            new Android.OS.Handler().Post(() =>
            {
                viewF.SmoothScrollBy(scrollByF, 200);
            });

        }
        void AbsListView.IOnScrollListener.OnScrollStateChanged(AbsListView lv, [GeneratedEnum] ScrollState scrollState)
        {

            if (scrollState == Android.Widget.ScrollState.Idle && scrolling)
            {
                //When Scrolling Finishes
                View v = lv.GetChildAt(0);
                // Assumes every row has the first child's height. For example, with row height
                // 100, top padding 300, first visible position 2 and child top -30, the result is
                // (30 + 200 + 300) / 100 = 5.3, which rounds to 5. A value of exactly .5 rounds to
                // the even neighbour, because Math.Round uses banker's rounding by default.
                int position = (int)Math.Round((-v.Top + lv.FirstVisiblePosition * v.Height + lv.PaddingTop) * 1.0 / v.Height);

                // The flag is cleared before moving the pager so that a later programmatic settle
                // cannot reuse it.
                scrolling = false;

                Logger.Log($"Scrolling Finished. New Position={position}");
                SlideViewPagerToItemAtIndex(position);
            }
            else if (scrollState == Android.Widget.ScrollState.TouchScroll || scrollState == Android.Widget.ScrollState.Fling)
            {
                // The cast throws if the listener is attached to a list that is not a SliderList;
                // in this class it is only set on categorySliderList.
                var isProgrammaticScroll = ((SliderList)lv).programmaticScroll;
                if (isProgrammaticScroll)
                {

                    scrolling = false;
                }
                else
                {
                    scrolling = true;
                }

            }


        }

        /// <summary>
        /// Also called from the tutorial callbacks with a null parent and id -1; only position is
        /// read, so those values have no effect.
        /// </summary>
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            Logger.Log("Position=" + position);
            SlideListToItemAtIndex(position);

            SlideViewPagerToItemAtIndex(position);
        }
        public void OnItemSelected(AdapterView parent, View view, int position, long id)
        {

        }

        public void OnNothingSelected(AdapterView parent)
        {

        }

        private void SlideViewPagerToItemAtIndex(int position)
        {
            Logger.Log($"viewPager.CurrentItem={viewPager.CurrentItem}, position = {position}");
            // Skips SetCurrentItem when the pager already shows the page, which avoids a redundant
            // PageSelected round trip.
            if (viewPager.CurrentItem != position)
            {
                viewPager.SetCurrentItem(position, true);
            }

            currentPosition = position;
        }

        private void SlideListToItemAtIndex(int position)
        {
            // Aligns the item with the top edge at offset 0, scrolling over 400 ms.
            categorySliderList.SmoothScrollToPositionFromTop(position, 0, 400);

            currentPosition = position;
        }

        #endregion

        #region Refreshing
        public override void OnRefreshBegin(PtrFrameLayout p0)
        {
            Refresh();
        }

        public void Refresh()
        {

            // The container is hidden and moved off its leading side before loading, so the
            // animation in LoadAndDisplayData can slide it back to 0 and fade it in.
            categorySliderContainer.Visibility = ViewStates.Invisible;
            if (Resources.Configuration.LayoutDirection == LayoutDirection.Rtl)
            {
                // In right-to-left layouts a positive translation moves the container off to the
                // right; otherwise a negative width moves it off to the left.
                categorySliderContainer.TranslationX = categorySliderList.Width;
            }
            else
            {
                categorySliderContainer.TranslationX = -categorySliderContainer.Width;
            }

            LoadAndDisplayData();
        }

        public override bool UserVisibleHint
        {
            get
            {
                return base.UserVisibleHint;
            }
            set
            {
                // The base value is stored first, so the override only adds the tutorial side
                // effect.
                base.UserVisibleHint = value;
                if (value == true)
                {
                    // The home tab bar keeps every page alive, so the categories usually arrive while
                    // this page is hidden: the tutorial is also tried the first time it is shown.
                    if (!isVisible && viewPagerAdapter != null)
                    {
                        DisplayTutorial();
                    }
                    isVisible = value;
                }
            }
        }

        public override void OnResume()
        {
            base.OnResume();
        }
        #endregion

        #region Load and Display Data
        public void LoadAndDisplayData()
        {
            // The old pages are cleared and the adapter notified before it is detached, so the
            // pager drops the previous category pages. Nulling viewPagerAdapter also stops
            // UserVisibleHint from starting the tutorial mid-reload.
            if (viewPager.Adapter != null)
            {
                viewPagerAdapter.ClearFragments();
                viewPagerAdapter.NotifyDataSetChanged();
                viewPagerAdapter = null;
                viewPager.Adapter = null;
            }

            // The callback runs only after a successful fetch; on error the container stays hidden
            // and the error handler finishes the refresh instead.
            LoadRemoteData(() =>
            {
                InstantiateChildFragments();
                categorySliderContainer.Visibility = ViewStates.Visible;
                categorySliderContainer.Alpha = 0;
                // Waits 100 ms, then over 1000 ms slides the container from its offscreen offset
                // to 0 and fades it from 0 to 1.
                categorySliderContainer.Animate().SetStartDelay(100).SetDuration(1000).TranslationX(0).Alpha(1);
                mPtrFrame.RefreshComplete();
                // When the page is hidden, the tutorial is left for the UserVisibleHint setter to
                // start once the page is shown.
                if (isVisible)
                {
                    DisplayTutorial();
                }
            });
        }

        /// <summary>
        /// Schedules tutorial building through BackgroundWorker with the given delay, then builds
        /// the steps on the UI thread. If the fragment has lost its Activity, nothing is shown.
        /// Exceptions from either stage are logged, not rethrown.
        /// </summary>
        protected void DisplayTutorial(int withDelay = 0, bool forceShow = false)
        {

            BackgroundWorker.InvokeInBackgroundRunnable(() =>
            {
                try
                {
                    Activity?.RunOnUiThread(() =>
                    {
                        try
                        {

                            var step1 = new MaterialShowcaseView.Builder(Activity)
                                .SetTarget(View)
                                .SetDismissOnTouch(true)
                                .SetContentText(Globalization.LocalizedString("TutorialFindDoctorStep1"))
                                .SetContentTextGravity(GravityFlags.Center)

                                .SetShape(new NoShape())
                                .Build();

                            var step2 = new MaterialShowcaseView.Builder(Activity)
                                .SetTarget(viewPager)
                                .SetDismissOnTouch(true)
                                .SetContentText(Globalization.LocalizedString("TutorialFindDoctorStep2"))
                                .SetShape(new RectangleShape(viewPager.Width, viewPager.Height))
                                .Build();

                            // Highlights a band at the top of the pager that is one ninth of its
                            // height; a pager 1800 pixels tall gives a 200 pixel band starting at
                            // the pager's screen coordinates.
                            var childHeight = viewPager.Height / 9;
                            var loc = LocationHelper.GetCoordinates(viewPager);
                            var r = new Rect(loc.X, loc.Y, loc.X + viewPager.Width, loc.Y + childHeight);
                            var shape = new RectangleShape(r, false);
                            var step3 = new MaterialShowcaseView.Builder(Activity)
                                                .SetTarget(r)
                                                .SetDismissOnTouch(true)
                                                .SetContentText(Globalization.LocalizedString("TutorialFindDoctorStep3"))
                                                .WithRectangleShape(false)
                                                .SetContentTextGravity(GravityFlags.Center)
                                                .Build();

                            var step4 = new MaterialShowcaseView.Builder(Activity)
                                                .SetTarget(categorySliderContainer)
                                                .SetDismissOnTouch(true)
                                                .SetContentText(Globalization.LocalizedString("TutorialFindDoctorStep4"))
                                                .WithRectangleShape(false)

                                                .Build();

                            var step5 = new MaterialShowcaseView.Builder(Activity)
                                                .SetTarget(categorySliderContainer)
                                                .SetDismissOnTouch(true)
                                                .SetContentText(Globalization.LocalizedString("TutorialFindDoctorStep5"))
                                                .WithRectangleShape(false)

                                                .Build();

                            // The sequence order below puts step5 at zero-based position 4, which
                            // OnShow and OnDismiss compare against.
                            CategoriesMenuSliderStepIndex = 4;
                            var step65 = new MaterialShowcaseView.Builder(Activity)
                              .SetTarget(Activity.FindViewById<View>(Resource.Id.menu_reload))
                              .SetDismissOnTouch(true)
                              .SetContentText(Globalization.LocalizedString("TutorialFindDoctorStep65"))
                              .SetContentTextGravity(GravityFlags.Right).Build();


                            var step7 = new MaterialShowcaseView.Builder(Activity)
                              .SetTarget(Activity.FindViewById<View>(Resource.Id.menu_info)).SetDismissOnTouch(true)
                              .SetContentText(Globalization.LocalizedString("TutorialFindDoctorStep7"))
                              .SetContentTextGravity(GravityFlags.Right)
                              .Build();


                            var step6 = new MaterialShowcaseView.Builder(Activity)
                                                .SetTarget(View)
                                                .SetDismissOnTouch(true)
                                                .SetContentText(Globalization.LocalizedString("TutorialFindDoctorStep6"))
                                                .SetContentTextGravity(GravityFlags.Center)

                                                .SetShape(new NoShape())
                                                .Build();

                            // The shown order is step1, step2, step3, step4, step5, step65, step7,
                            // step6, so step6 is the last at position 7.
                            var sequence = new MaterialShowcaseSequence(Activity);
                            sequence.AddSequenceItem(step1);
                            sequence.AddSequenceItem(step2);
                            sequence.AddSequenceItem(step3);
                            sequence.AddSequenceItem(step4);
                            sequence.AddSequenceItem(step5);
                            sequence.AddSequenceItem(step65);
                            sequence.AddSequenceItem(step7);
                            sequence.AddSequenceItem(step6);

                            // Lets OnShow and OnDismiss react to each step by position.
                            sequence.OnItemDismissedListener = this;
                            sequence.OnItemShownListener = this;

                            if (!forceShow)
                            {
                                // SingleUse with this key means the sequence is shown once and
                                // later non-forced calls do nothing.
                                sequence.SingleUse("Browser_Tutorial");
                            }

                            sequence.Start();
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                        }
                    });
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);

                }
            }, withDelay);


        }

        /// <summary>
        /// While the slider step is shown, both list and pager jump to the last category, for
        /// example index 9 when there are 10 categories.
        /// </summary>
        public void OnShow(MaterialShowcaseView itemView, int position)
        {
            if (position == CategoriesMenuSliderStepIndex && FeaturedCategories != null)
            {
                OnItemClick(null, categorySliderList, FeaturedCategories.Count - 1, -1);
            }

        }

        /// <summary>
        /// When the slider step is dismissed, both list and pager return to the first category.
        /// </summary>
        public void OnDismiss(MaterialShowcaseView itemView, int position)
        {
            if (position == CategoriesMenuSliderStepIndex)
            {
                OnItemClick(null, categorySliderList, 0, -1);
            }
        }



        private void LoadRemoteData(Action Callback = null)
        {
            // Replaced with an empty list first, so code that reads it during the fetch sees no
            // categories instead of stale ones.
            FeaturedCategories = new List<MedicalCategoryDto>();

            BackgroundWorker.InvokeInBackgroundRunnable(() =>
            {
                BLL.GetMedicalCategories()
                    .Success(q =>
                    {
                        FeaturedCategories = q.Result;
                        if (Callback != null)
                        {
                            // The callback is moved to the UI thread and is skipped when the
                            // fragment is no longer attached to an Activity.
                            Activity?.RunOnUiThread(() =>
                            {
                                Callback();
                            });
                        }

                    })
                    .Error(ex =>
                    {
                        // Ends the refresh animation even though the success callback, which
                        // normally calls RefreshComplete, will not run.
                        mPtrFrame.RefreshComplete();
                        DialogHelper.ShowAlert(this.Context, Globalization.LocalizedString("Error"), ex.HandleExceptionAndGetErrorMsg());
                    });

            });

        }
        /// <summary>
        /// Empty virtual hooks for subclasses to override.
        /// </summary>
        public virtual void OnCategoryClickAllClicked(int categoryId, string categoryTitle)
        {

        }

        public virtual void OnDoctorProfileClicked(int docId, string DocName)
        {

        }


        /// <summary>
        /// Builds the pages and the icon list in the same loop, so Icons[i] always belongs to page
        /// i; slider and pager positions rely on this. If FeaturedCategories is null or a step
        /// throws, the exception is caught and shown as an alert.
        /// </summary>
        public void InstantiateChildFragments()
        {
            try
            {
                Icons = null;
                Icons = new List<string>();
                // Uses ChildFragmentManager because the category pages are nested inside this
                // fragment.
                viewPagerAdapter = new ViewPagerStateAdapter(ChildFragmentManager);
                for (int i = 0; i < FeaturedCategories.Count; i++)
                {

                    var cat = FeaturedCategories[i];
                    var child = new MedicalCategoryListFragmentBase();
                    var child_arguments = new Bundle();
                    // Each page receives its category as JSON plus the two class-type strings it
                    // needs for further navigation.
                    child_arguments.PutString("ViewModel", cat.ToJson());
                    child_arguments.PutString("CategoryDetailClassType", CategoryDetailClassType);
                    child_arguments.PutString("DoctorProfileClassType", DoctorProfileClassType);
                    child.Arguments = child_arguments;
                    viewPagerAdapter.AddFragment(child);

                    Icons.Add(cat.Icon);

                }

                // Attaching the adapter is deferred through BackgroundWorker rather than done
                // inline; the slider menu below is filled first.
                BackgroundWorker.InvokeInBackgroundRunnable(() =>
                {
                    viewPager.Adapter = viewPagerAdapter;
                    viewPagerAdapter.NotifyDataSetChanged();
                });



                InitializeMenu();

            }
            catch (Exception ex)
            {
                DialogHelper.ShowAlert(this.Context, Globalization.LocalizedString("Error"), ex.HandleExceptionAndGetErrorMsg());
            }
        }



        /// <summary>
        /// The slider adapter is created on the first load only; later loads swap in the new Icons
        /// list and notify, so the padding set here is computed once.
        /// </summary>
        protected void InitializeMenu()
        {
            try
            {

                if (categorySliderList.Adapter == null)
                {

                    mAdapter = new GenericAdapter<string>(Icons, (convertView) =>
                    {
                        // Each row is inflated with no parent, so it takes its layout parameters
                        // from the list when added.
                        return ((LayoutInflater)Activity.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.categoryslider_itemlayout, null);
                    }, (convertView, parent, Model) =>
                    {
                        // Icon names are lowercased and hyphens become underscores to fit Android
                        // resource naming, for example "Heart-Care" becomes "heart_care".
                        var iconName = Model.ToLower();
                        iconName = iconName.Replace("-", "_");
                        var source = (iconName + "_selected");
                        var imgbtn = convertView.FindViewById<ImageButton>(Resource.Id.imgButton);

                        var drawable = Globalization.GetDrawable(iconName);
                        imgbtn.SetImageDrawable(drawable);

                        return convertView;
                    });
                    // Equal top and bottom padding, taken from the arrow's Y position minus 25,
                    // lets the first and last icons scroll away from the list edges; an arrow at y
                    // 325 gives 300 pixels of padding.
                    int itemHeight = (int)imgArrow.GetY() - 25;
                    categorySliderList.SetPadding(0, itemHeight, 0, itemHeight);
                    categorySliderList.Adapter = mAdapter;

                }
                else
                {
                    mAdapter.Items = Icons;
                    mAdapter.NotifyDataSetChanged();
                }
                // Every load, first or repeat, resets the slider to the first category.
                categorySliderList.SmoothScrollToPositionFromTop(0, 0, 300);
            }

            catch (Exception ex)
            {
                DialogHelper.ShowAlert(this.Context, Globalization.LocalizedString("Error"), ex.HandleExceptionAndGetErrorMsg());
            }

        }
        #endregion

        #region IOnClickListener Implemetation

        /// <summary>
        /// Marks the clicked view as selected; nothing in this class clears the state again.
        /// </summary>
        public void OnClick(View v)
        {
            v.Selected = true;
        }
        #endregion
    }
}
