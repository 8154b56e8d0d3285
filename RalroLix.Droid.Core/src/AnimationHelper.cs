/*
 * Plays show and fade animations on floating action buttons, with an optional callback when the
 * animation ends. FabAnimationListener adapts a C# Action to the Java animation listener
 * interface. Each helper creates a listener only when a callback is passed, so without one the
 * animation just runs.
 */
using System;
using Android.Support.Design.Widget;
using Android.Views.Animations;
using Android.Views;

namespace RalroLix.Droid.Core {
    public class FabAnimationListener:Java.Lang.Object,Animation.IAnimationListener
    {
        /// <summary>
        /// Must be set before the animation ends, because OnAnimationEnd invokes it without a null
        /// check.
        /// </summary>
        public Action onAnimationEnd;
        public void OnAnimationEnd(Animation animation)
        {
            onAnimationEnd();
        }

        public void OnAnimationRepeat(Animation animation)
        {
        }

        public void OnAnimationStart(Animation animation)
        {    
        }   
    }

    public static class AnimationHelper
    {
        public static void AnimateOut(FloatingActionButton button, Action animationEndAction = null)
        {
            // The button is made visible first so the fab_out resource animation is seen even if
            // the button was hidden.
            button.Visibility=ViewStates.Visible;
            Animation myAnim = AnimationUtils.LoadAnimation(button.Context, Resource.Animation.fab_out);
            if (animationEndAction != null)
            {
                FabAnimationListener animationListener = new FabAnimationListener();
                animationListener.onAnimationEnd = animationEndAction;
                myAnim.SetAnimationListener(animationListener);
            }
            button.StartAnimation(myAnim);
        }

        public static void AnimateDown(FloatingActionButton button,Action animationDownAction=null)
        {
            // Fades from 30% to full opacity over 600 ms. AnimateUp runs the same fade in reverse,
            // from 1 to 0.3.
            AlphaAnimation myAnim = new AlphaAnimation(0.3f, 1);
            myAnim.Duration = 600;
            if (animationDownAction != null)
            {
                FabAnimationListener animationListener = new FabAnimationListener();
                animationListener.onAnimationEnd = animationDownAction;
                myAnim.SetAnimationListener(animationListener);
            }
            // The animation's alpha is combined with the view's own alpha, so resetting the view
            // to 1 makes the animated values the actual opacity.
            button.Alpha = 1;
            button.StartAnimation(myAnim);
        }

        public static void AnimateUp(FloatingActionButton button, Action animationUpAction = null)
        {
            AlphaAnimation myAnim = new AlphaAnimation(1, 0.3f);
            myAnim.Duration = 600;
            if (animationUpAction != null)
            {
                FabAnimationListener animationListener = new FabAnimationListener();
                animationListener.onAnimationEnd = animationUpAction;
                myAnim.SetAnimationListener(animationListener);
            }
            // The animation does not fill after, so when the 600 ms fade ends the button is drawn
            // at its own alpha of 1 again.
            button.Alpha = 1;
            button.StartAnimation(myAnim);
        }
    }
}
