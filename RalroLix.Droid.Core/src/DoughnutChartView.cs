/*
 * Draws an animated doughnut chart. SetDonutChart scales each DataModel value to a share of 360
 * degrees. A background thread then grows one arc at a time by 4 degrees every 10 ms and posts a
 * redraw for each step. After the last arc, it fades in a title and subtitle centred in the hole.
 * OnDraw reads the volatile fields currentIndex, currentStartAngle and currentSweepAngle that the
 * thread writes. OnSizeChanged derives the circle rectangle and the text box from the view size
 * and the stroke width current at that moment.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using System;
using System.Collections.Generic;
using Java.Lang;
using Android.Develop.Localization;
using Android.Util;
using Android.Widget;
using RalroLix.Droid.Core;

namespace RalroLix.Droid.Core
{
    public class DonutChartView : View
    {
        #region Variable


        Context context;

        Paint arcPaint;
        float strokeWidth;

        /// <summary>
        /// This is the start angle of the arc being animated. 270 is the top of the circle on
        /// Android's clockwise canvas, and the thread adds each finished segment's degrees to it.
        /// </summary>
        volatile float currentStartAngle = 270;
        /// <summary>
        /// Holds the caller's values as given, and they are only used for scaling.
        /// </summary>
        List<DataModel> originalPercentagesList;
        /// <summary>
        /// Holds a scaled copy of the values, where each Value is in degrees and together they sum
        /// to 360.
        /// </summary>
        List<DataModel> scaledPercentagesList;
        string highlightTitle;
        string highlightSubtitle;
        Color highlightTitleColor;
        Color highlightSubtitleColor;
        float hTitleFontSize;
        float hSubtitleFontSize;

        RectF outerCircleRect;
        /// <summary>
        /// Side of the largest square that fits inside the hole, used to size and place the centre
        /// text.
        /// </summary>
        double innerSquareSide;

        /// <summary>
        /// Index of the segment being animated. Every segment before it is drawn whole, and when it
        /// reaches Count, OnDraw switches to drawing the centre text.
        /// </summary>
        volatile int currentIndex;
        /// <summary>
        /// Opacity of the centre text, raised in steps of 0.1 once every arc is finished.
        /// </summary>
        float animateAlpha;
        /// <summary>
        /// Degrees of the current arc drawn so far, reset to 0 for each segment.
        /// </summary>
        volatile int currentSweepAngle;
        #endregion
        #region Constructors

        public DonutChartView(Context context, IAttributeSet attrs) :
            base(context, attrs)
        {
            try
            {
                this.context = context;
                arcPaint = new Paint();
                arcPaint.AntiAlias = true;
                arcPaint.Dither = true;
                // The stroke style makes DrawArc paint a band along the circle rather than a
                // filled wedge.
                arcPaint.SetStyle(Paint.Style.Stroke);
                arcPaint.StrokeJoin = Paint.Join.Round;
            }
            catch (System.Exception exc)
            {
                string errorMsg = Logger.HandleExceptionAndGetErrorMsg(exc);
                DialogHelper.ShowAlert(this.context, Globalization.LocalizedString("Error"), errorMsg, null, true);
            }
        }
        #endregion
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            try
            {
                base.OnSizeChanged(w, h, oldw, oldh);

                // The rectangle is inset by half the stroke because the band is centred on the arc
                // path. For example, a 300 px view with a 25 px stroke gives a rectangle from 12.5
                // to 287.5.
                var halfOfStrokeWidth = strokeWidth / 2f;
                outerCircleRect = new RectF(0f + halfOfStrokeWidth, 0f + halfOfStrokeWidth,
                    w - halfOfStrokeWidth, h - halfOfStrokeWidth);

                // This is the radius of the hole: in that example, (275 - 25) / 2 = 125.
                var innerCircleRadius = (outerCircleRect.Width() - strokeWidth) / 2f;

                // A square inscribed in a circle of radius r has side sqrt(2) * r, which is about
                // 176.8 px here.
                innerSquareSide = System.Math.Sqrt(2) * innerCircleRadius;
                arcPaint.StrokeWidth = strokeWidth;
            }
            catch (System.Exception excp)
            {
                Logger.LogException(excp);
            }
        }

        protected override void OnDraw(Canvas canvas)
        {
            try
            {
                // There is nothing to draw until SetDonutChart has supplied data.
                if (scaledPercentagesList == null)
                    return;
                if (currentIndex != 0)
                {
                    // Finished segments are redrawn from the top on every frame, each starting
                    // where the previous one ended.
                    float currentStart = 270;
                    for (int i = 0; i < currentIndex; i++)
                    {
                        DataModel dataModel = scaledPercentagesList[i];
                        arcPaint.Color = dataModel.Color;
                        canvas.DrawArc(outerCircleRect, currentStart, dataModel.Value, false, arcPaint);
                        currentStart += dataModel.Value;
                    }

                }
                if (currentIndex < scaledPercentagesList.Count)
                {
                    DataModel dataModel = scaledPercentagesList[currentIndex];
                    arcPaint.Color = dataModel.Color;
                    // The thread widens the current arc by 4 degrees per step and keeps
                    // invalidating until the sweep passes the segment's value.
                    canvas.DrawArc(outerCircleRect, currentStartAngle, currentSweepAngle, false, arcPaint);
                }
                else
                {

                    // Once all segments are done, the title and subtitle are laid out in a
                    // LinearLayout sized to the inner square and drawn directly onto the canvas.
                    PointF centerCoordinates = new PointF(outerCircleRect.CenterX(), outerCircleRect.CenterY());
                    var innerSquareXStart = (float)(centerCoordinates.X - innerSquareSide / 2);
                    // The top uses 1.7 rather than 2, so the laid-out box starts above the square
                    // and is taller than innerSquareSide.
                    var innerSquareYStart = (float)(centerCoordinates.Y - innerSquareSide / 1.7);
                    var innerSquareXEnd = (float)(centerCoordinates.X + innerSquareSide / 2);
                    var innerSquareYEnd = (float)(centerCoordinates.Y + innerSquareSide / 2);

                    var allText = new LinearLayout(context);
                    allText.Orientation = Orientation.Vertical;
                    allText.SetGravity(GravityFlags.Center);
                    // The font files come from the app assets and depend on whether the UI
                    // language is Arabic. The subtitle is set in subtitleTypeFace, while the title
                    // uses the default family in bold.
                    var subtitleTypeFace = Typeface.CreateFromAsset(Context.Assets, Globalization.isArabic ? "DINNextLTW23Regular.ttf" : "EkMuktaRegular.ttf");
                    var titleTypeFace = Typeface.CreateFromAsset(Context.Assets, Globalization.isArabic ? "DINNextLTW23Bold.ttf" : "EkMuktaBold.ttf");


                    // Each text view is added only when its string is non-empty, and it takes
                    // animateAlpha so that it fades in with the thread's steps.
                    if (!string.IsNullOrEmpty(highlightTitle))
                    {
                        var hTitle = new TextView(context);
                        hTitle.TextSize = hTitleFontSize;
                        hTitle.Visibility = ViewStates.Visible;
                        hTitle.Text = highlightTitle;
                        hTitle.SetMaxLines(1);
                        hTitle.TextAlignment = TextAlignment.Center;
                        hTitle.SetTextColor(highlightTitleColor);
                        hTitle.SetTypeface(null, TypefaceStyle.Bold);
                        hTitle.Alpha = animateAlpha;
                        allText.AddView(hTitle);
                    }

                    if (!string.IsNullOrEmpty(highlightSubtitle))
                    {
                        var hSubtitle = new TextView(context);
                        hSubtitle.TextSize = hSubtitleFontSize;
                        hSubtitle.Text = highlightSubtitle;
                        hSubtitle.TextAlignment = TextAlignment.Center;
                        hSubtitle.SetLineSpacing(0, Globalization.isArabic ? 0.8f : 0.7f);
                        hSubtitle.SetTypeface(subtitleTypeFace, TypefaceStyle.Normal);
                        hSubtitle.SetTextColor(highlightSubtitleColor);

                        hSubtitle.Visibility = ViewStates.Visible;

                        hSubtitle.Ellipsize = global::Android.Text.TextUtils.TruncateAt.End;
                        hSubtitle.SetMaxLines(6);
                        hSubtitle.Alpha = animateAlpha;
                        allText.AddView(hSubtitle);
                    }


                    // Exact measure specs force the layout's measured size to the inner square
                    // side before it is placed.
                    var widthMeasureSpec = MeasureSpec.MakeMeasureSpec((int)innerSquareSide, MeasureSpecMode.Exactly);
                    var heightMeasureSpec = MeasureSpec.MakeMeasureSpec((int)innerSquareSide, MeasureSpecMode.Exactly);
                    allText.Measure(widthMeasureSpec, heightMeasureSpec);

                    allText.Layout(
                        (int)innerSquareXStart,
                        (int)innerSquareYStart,
                        (int)innerSquareXEnd,
                        (int)innerSquareYEnd);

                    // View.Draw paints at the view's own origin, so the canvas is first shifted to
                    // the box's top-left corner.
                    canvas.Translate(innerSquareXStart, innerSquareYStart);
                    allText.Draw(canvas);

                }
            }
            catch (System.Exception ex)
            {
                string errorMsg = Logger.HandleExceptionAndGetErrorMsg(ex);
                DialogHelper.ShowAlert(context, Globalization.LocalizedString("Error"), errorMsg, null, true);
            }

        }

        public void SetDonutChart(List<DataModel> dataList, float strokeWidthInPixels = 50, string highlightTitle = null, Color hTitleColor = default, float hTitleFontSize = 20, string highlightSubtitle = null, Color hSubtitleColor = default, float hSubtitleFontSize = 10)
        {
            try
            {
                originalPercentagesList = dataList;
                strokeWidth = 25;
                // The scaling reads originalPercentagesList, so that list has to be assigned
                // first.
                scaledPercentagesList = ScaleToCanvasCompatibleValues();
                this.highlightTitle = highlightTitle;
                this.highlightSubtitle = highlightSubtitle;
                this.hTitleFontSize = hTitleFontSize;
                highlightTitleColor = hTitleColor;
                highlightSubtitleColor = hSubtitleColor;
                this.hSubtitleFontSize = hSubtitleFontSize;
            // The animation runs off the UI thread, and each step posts Invalidate through the
            // Activity's RunOnUiThread because views may only be redrawn from the UI thread.
            new Thread(() =>
            {
                // run the animation of the charts
                currentIndex = 0;


                while (currentIndex < scaledPercentagesList.Count)
                {
                    DataModel dataModel = scaledPercentagesList[currentIndex];
                    currentSweepAngle = 0;
                    float segmentValue = dataModel.Value;
                    // With <= and steps of 4, the moving arc can pass the segment end. For
                    // example, a 90 degree segment stops at 92 after 23 steps, about 230 ms. Once
                    // the index moves on, the arc is redrawn at its exact value.
                    while (currentSweepAngle <= segmentValue)
                    {
                        try
                        {
                            Thread.Sleep(10);
                        }
                        catch (System.Exception excp)
                        {
                            Logger.LogException(excp);
                        }
                        currentSweepAngle += 4;
                        (context as Activity).RunOnUiThread(() => Invalidate());


                    }
                    // The next segment starts where this one ends. Advancing the angle and the
                    // index together makes OnDraw treat this segment as finished.
                    currentStartAngle += segmentValue;
                    currentIndex++;

                }

                // The centre text then fades in over about ten 50 ms steps until the alpha reaches
                // 1.
                do
                {
                    try
                    {
                        Thread.Sleep(50);
                    }
                    catch (System.Exception excp)
                    {
                        Logger.LogException(excp);
                    }
                    animateAlpha += 0.1f;
                    (context as Activity).RunOnUiThread(() => Invalidate());

                } while (animateAlpha < 1);

            }).Start();
            }
            catch (System.Exception excp)
            {
                Logger.LogException(excp);
            }
        }





        /// <summary>
        /// Sums the raw values to give the denominator used for scaling.
        /// </summary>
        private float GetTotalValue()
        {
            float total = 0;
            foreach (var percentage in originalPercentagesList)
            {
                total += percentage.Value;
            }

            return total;
        }

        /// <summary>
        /// Converts each value to its share of 360 degrees and carries over Color. For example,
        /// values 1, 1 and 2 total 4 and become 90, 90 and 180.
        /// </summary>
        private List<DataModel> ScaleToCanvasCompatibleValues()
        {
            var totalValue = GetTotalValue();
            var convertedValueList = new List<DataModel>();

            foreach (var percentage in originalPercentagesList)
            {
                var innerPercentage = new DataModel
                {
                    Color = percentage.Color,
                    // multiplied by 360 since the canvas is a circle i.e 360
                    Value = (percentage.Value / totalValue) * 360
                };
                convertedValueList.Add(innerPercentage);
            }

            return convertedValueList;
        }

    }

    /// <summary>
    /// Represents one chart segment. Value is the caller's raw amount or, after scaling, degrees of
    /// arc, and Color paints that arc.
    /// </summary>
    public class DataModel
    {
        public float Value { get; set; }
        public Color Color { get; set; }
        public string Info { get; set; }
    }

    public class MockData
    {
        public MockData()
        {

        }

        /// <summary>
        /// A shared static list of DataModel entries that starts empty.
        /// </summary>
        public static List<DataModel> dataList = new List<DataModel>();
    }
}
