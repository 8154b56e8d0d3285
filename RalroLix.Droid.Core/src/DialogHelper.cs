/*
 * Builds themed Android alert dialogs whose title area is a custom view with its text in the main
 * bold font. CreateAlert returns a dialog that is not yet shown and hooks OnCreatedDialogShow, so
 * the dialog font is applied when the caller shows it. The three Show methods show the dialog
 * themselves and apply that font right after Show. Each of the four builder methods logs an
 * exception instead of throwing, and returns null when the failure came before the dialog was
 * created. Button callbacks are optional and run when the matching button is clicked.
 */
using System;
using Android.Content;
using Android.Support.V7.App;
using Android.Widget;
using Android.Views;
namespace RalroLix.Droid.Core
{
	public static class DialogHelper
	{
		/// <summary>
		/// Returns the dialog without showing it, so the caller must call Show. The title is a
		/// single centred TextView with no icon, and a null or empty negativeButtonTitle falls back
		/// to the localized "Ok" text.
		/// </summary>
		public static AlertDialog CreateAlert(Context context, string title = null, string message = null, Action negativeButtonAction = null, string negativeButtonTitle = null, bool isCancelable = true)
		{
			AlertDialog dialog = null;
			try
			{
				TextView textView = new TextView(context);
				LinearLayout.LayoutParams layoutParamsTitle = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
				// Margins are in raw pixels, not scaled through AndroidUtilities.Dp.
				layoutParamsTitle.SetMargins(10, 20, 10, 0);
				textView.LayoutParameters = layoutParamsTitle;
				textView.Text = title;
				textView.TextAlignment = TextAlignment.Center;
				FontHelper.SetCustomFont(textView, typeof(TextView).Name, FontHelper.MainBoldFontName);
				AlertDialog.Builder builder = new AlertDialog.Builder(context, Resource.Style.RalroLixActivityDialogTheme);
				builder.SetCustomTitle(textView);
				builder.SetMessage(message);
				builder.SetCancelable(isCancelable);
				if (string.IsNullOrEmpty(negativeButtonTitle))
				{
					negativeButtonTitle = Globalization.LocalizedString("Ok");
				}
				// The handler runs only on click; with no action supplied, the button still closes
				// the dialog.
				builder.SetNegativeButton(negativeButtonTitle, (s, ev) =>
				{
					if (negativeButtonAction != null)
					{
						negativeButtonAction();
					}
				});

				dialog = builder.Create();
				// Removing the handler before adding it keeps exactly one copy attached; removing
				// a handler that is not attached does nothing.
				dialog.ShowEvent -= OnCreatedDialogShow;
				dialog.ShowEvent += OnCreatedDialogShow;
				return dialog;
			}
			catch (Exception ex)
			{
				// If the failure happens after Create, the created dialog is still returned;
				// otherwise the result is null.
				Logger.LogException(ex, attributes: null);
			}
			return dialog;
		}

		/// <summary>
		/// Uses the dialog's own Context, since no other context reaches this handler.
		/// </summary>
		private static void OnCreatedDialogShow(object sender, EventArgs e)
		{
			AlertDialog dialog = sender as AlertDialog;
			FontHelper.ApplyFontForAlertDialog(dialog.Context, dialog);
		}
		/// <summary>
		/// Shows a two-button dialog: the positive button runs confirm and the negative button runs
		/// cancel. Button titles fall back to the localized "Ok" and "Cancel" texts only when they
		/// are null, so an empty string gives an empty title, unlike in CreateAlert.
		/// </summary>
		public static AlertDialog ShowConfirmDialog(Context context, string title = null, string message = null, Action confirm = null, Action cancel = null, Action<AlertDialog.Builder> builderConfiguration = null, bool isCancelable = true, string positiveButtonTitle = null, string negativeButtonTitle = null)
		{
			AlertDialog dialog = null;
			try
			{
				// The title area is a horizontal row holding the system alert icon and then the
				// centred title text.
				LinearLayout linearLayout = new LinearLayout(context);
				LinearLayout.LayoutParams layoutParamsLayout = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
				linearLayout.LayoutParameters = layoutParamsLayout;
				linearLayout.Orientation = Android.Widget.Orientation.Horizontal;


				ImageView imageView = new ImageView(context);
				LinearLayout.LayoutParams layoutParamsIcon = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
				layoutParamsIcon.SetMargins(30, 30, 30, 0);
				imageView.LayoutParameters = layoutParamsIcon;
				imageView.SetImageResource(Android.Resource.Drawable.IcDialogAlert);
				linearLayout.AddView(imageView);

				TextView textView = new TextView(context);
				LinearLayout.LayoutParams layoutParamsTitle = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
				layoutParamsTitle.SetMargins(0, 30, 0, 0);
				textView.LayoutParameters = layoutParamsTitle;
				textView.Text = title;
				textView.TextAlignment = TextAlignment.Center;
				FontHelper.SetCustomFont(textView, typeof(TextView).Name, FontHelper.MainBoldFontName);
				linearLayout.AddView(textView);


				AlertDialog.Builder builder = new AlertDialog.Builder(context, Resource.Style.RalroLixActivityDialogTheme);
				builder.SetCustomTitle(linearLayout);
				builder.SetMessage(message);
				builder.SetCancelable(isCancelable);
				builder.SetPositiveButton(positiveButtonTitle ?? Globalization.LocalizedString("Ok"), (s, ev) =>
				{
					if (confirm != null)
					{
						confirm();
					}

				});
				builder.SetNegativeButton(negativeButtonTitle ?? Globalization.LocalizedString("Cancel"), (s, ev) =>
				{
					if (cancel != null)
					{
						cancel();
					}
				});
				// Runs after both buttons are set and before Create, so the callback can override
				// the buttons, title or message on the same builder.
				if (builderConfiguration != null)
				{
					builderConfiguration(builder);
				}

				dialog = builder.Create();
				dialog.Show();
				// The font is applied only after Show, the same point at which CreateAlert's
				// ShowEvent handler applies it.
				FontHelper.ApplyFontForAlertDialog(context, dialog);
			}
			catch (Exception ex)
			{
				// A failure in Show or in the font step still returns the created dialog; an
				// earlier failure returns null.
				Logger.LogException(ex, attributes: null);
			}
			return dialog;
		}


		/// <summary>
		/// Shows a single-button alert with the icon-and-title row and a localized "Ok" button; the
		/// caller cannot set the button text.
		/// </summary>
		public static AlertDialog ShowAlert(Context context, string title = null, string message = null, Action negativeButtonAction = null, bool isCancelable = true)
		{
			AlertDialog dialog = null;
			try
			{
				LinearLayout linearLayout = new LinearLayout(context);
				LinearLayout.LayoutParams layoutParamsLayout = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
				linearLayout.LayoutParameters = layoutParamsLayout;
				linearLayout.Orientation = Android.Widget.Orientation.Horizontal;


				ImageView imageView = new ImageView(context);
				LinearLayout.LayoutParams layoutParamsIcon = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
				layoutParamsIcon.SetMargins(30, 30, 30, 0);
				imageView.LayoutParameters = layoutParamsIcon;
				imageView.SetImageResource(Android.Resource.Drawable.IcDialogAlert);
				linearLayout.AddView(imageView);

				TextView textView = new TextView(context);
				LinearLayout.LayoutParams layoutParamsTitle = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
				layoutParamsTitle.SetMargins(0, 30, 0, 0);
				textView.LayoutParameters = layoutParamsTitle;
				textView.Text = title;
				textView.TextAlignment = TextAlignment.Center;
				FontHelper.SetCustomFont(textView, typeof(TextView).Name, FontHelper.MainBoldFontName);
				linearLayout.AddView(textView);

				AlertDialog.Builder builder = new AlertDialog.Builder(context, Resource.Style.RalroLixActivityDialogTheme);
				builder.SetCustomTitle(linearLayout);
				builder.SetMessage(message);
				builder.SetCancelable(isCancelable);
				builder.SetNegativeButton(Globalization.LocalizedString("Ok"), (s, ev) =>
				{
					if (negativeButtonAction != null)
					{
						negativeButtonAction();
					}
				});

				dialog = builder.Create();
				dialog.Show();
				FontHelper.ApplyFontForAlertDialog(context, dialog);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, attributes: null);
			}
			return dialog;
		}

		/// <summary>
		/// Builds and shows the same dialog as ShowAlert, with the same icon and button; the two
		/// differ only in how the optional callback is null-checked.
		/// </summary>
		public static AlertDialog ShowErrorAlert(Context context, string title = null, string message = null, Action negativeButtonAction = null, bool isCancelable = true)
		{
			AlertDialog dialog = null;
			try
			{
				LinearLayout linearLayout = new LinearLayout(context);
				LinearLayout.LayoutParams layoutParamsLayout = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
				linearLayout.LayoutParameters = layoutParamsLayout;
				linearLayout.Orientation = Android.Widget.Orientation.Horizontal;


				ImageView imageView = new ImageView(context);
				LinearLayout.LayoutParams layoutParamsIcon = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
				layoutParamsIcon.SetMargins(30, 30, 30, 0);
				imageView.LayoutParameters = layoutParamsIcon;
				imageView.SetImageResource(Android.Resource.Drawable.IcDialogAlert);
				linearLayout.AddView(imageView);

				TextView textView = new TextView(context);
				LinearLayout.LayoutParams layoutParamsTitle = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
				layoutParamsTitle.SetMargins(0, 30, 0, 0);
				textView.LayoutParameters = layoutParamsTitle;
				textView.Text = title;
				textView.TextAlignment = TextAlignment.Center;
				FontHelper.SetCustomFont(textView, typeof(TextView).Name, FontHelper.MainBoldFontName);
				linearLayout.AddView(textView);

				AlertDialog.Builder builder = new AlertDialog.Builder(context, Resource.Style.RalroLixActivityDialogTheme);
				builder.SetCustomTitle(linearLayout);
				builder.SetMessage(message);
				builder.SetCancelable(isCancelable);
				builder.SetNegativeButton(Globalization.LocalizedString("Ok"), (s, ev) =>
				{
					negativeButtonAction?.Invoke();
				});

				dialog = builder.Create();
				dialog.Show();
				FontHelper.ApplyFontForAlertDialog(context, dialog);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, attributes: null);
			}
			return dialog;
		}
	}
}
