// The forgot-password screen: the three steps of PasswordResetRequest (the account, the pin mailed to it, a new password).
using System;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Com.Alimuzaffar.Lib.Pin;
using RalroLix.Backend.Service.ServiceModel;

namespace RalroLix.Droid.Core
{
	[Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class ForgotPasswordBaseActivity : AppCompatActivity
	{
		View[] steps;
		EditText etEmail, etPassword, etConfirmPassword;
		TextView tvPinInfo;
		PinEntryEditText pinEntry;
		string requestId, userEmail, pin;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.forgot_password_activity);
			Title = Globalization.LocalizedString("ForgotPassword");
			SupportActionBar?.SetDisplayHomeAsUpEnabled(true);

			steps = new[] { FindViewById(Resource.Id.StepOneForgotPasswordContainer), FindViewById(Resource.Id.StepTwoForgotPasswordContainer), FindViewById(Resource.Id.StepThreeForgotPasswordContainer) };
			etEmail = FindViewById<EditText>(Resource.Id.etForgotPasswordEmailAddress);
			etPassword = FindViewById<EditText>(Resource.Id.etForgotPasswordPassword);
			etConfirmPassword = FindViewById<EditText>(Resource.Id.etForgotPasswordConfirmPassword);
			tvPinInfo = FindViewById<TextView>(Resource.Id.tvForgotPasswordEnterPinCode);
			pinEntry = FindViewById<PinEntryEditText>(Resource.Id.txt_forgot_password_pin_entry);
			pinEntry.SetOnPinEnteredListener(new PinEnteredListener(this));

			FindViewById(Resource.Id.btnForgotPasswordSendVerificationPin).Click += (s, e) => SendPin();
			FindViewById(Resource.Id.tvDidntRecivePin).Click += (s, e) => SendPin();
			FindViewById(Resource.Id.btnForgotPasswordChangePassword).Click += (s, e) => ChangePassword();
			ShowStep(0);
		}

		void ShowStep(int step)
		{
			for (int i = 0; i < steps.Length; i++)
				steps[i].Visibility = i == step ? ViewStates.Visible : ViewStates.Gone;
		}

		/// <summary>
		/// Step 1 (also "didn't receive the pin"): the server mails a pin to the account that the user name, email or mobile number names.
		/// </summary>
		async void SendPin()
		{
			var account = etEmail.Text.Trim();
			if (account.Length == 0)
			{
				etEmail.Error = Globalization.LocalizedString("MustEnterUserNameEmailOrMobile");
				return;
			}
			etEmail.Error = null;
			var response = await Send(new PasswordResetRequest { UserEmail = account, StepNo = PasswordResetStep.Step1 });
			if (response == null)
				return;
			requestId = response.RequestId;
			userEmail = response.UserEmail;
			tvPinInfo.Text = string.Format(Globalization.LocalizedString("ForgotPasswordStepTwoInfo"), userEmail);
			pinEntry.Text = "";
			ShowStep(1);
		}

		/// <summary>
		/// Step 2: the pin typed in full is checked by the server; a wrong one is cleared for another try.
		/// </summary>
		public async void OnPinEntered(Java.Lang.ICharSequence p0)
		{
			var response = await Send(new PasswordResetRequest { UserEmail = userEmail, RequestId = requestId, AuthCode = p0.ToString(), StepNo = PasswordResetStep.Step2 });
			if (response == null)
			{
				pinEntry.Text = "";
				return;
			}
			pin = p0.ToString();
			ShowStep(2);
		}

		/// <summary>
		/// Step 3: the new password, typed twice, replaces the old one.
		/// </summary>
		async void ChangePassword()
		{
			etPassword.Error = etPassword.Text.Length == 0 ? Globalization.LocalizedString("PasswordReqVal") : null;
			etConfirmPassword.Error = etPassword.Text != etConfirmPassword.Text ? Globalization.LocalizedString("PasswordMatchVal") : null;
			if (etPassword.Error != null || etConfirmPassword.Error != null)
				return;
			var response = await Send(new PasswordResetRequest
			{
				UserEmail = userEmail,
				RequestId = requestId,
				AuthCode = pin,
				NewPassword = etPassword.Text,
				NewPasswordConfirmation = etConfirmPassword.Text,
				StepNo = PasswordResetStep.Step3
			});
			if (response == null)
				return;
			Toast.MakeText(this, Globalization.LocalizedString("PasswordResetDoneMsg"), ToastLength.Long).Show();
			Finish();
		}

		/// <summary>
		/// Sends one step; the server's refusal or the failure is shown and gives null.
		/// </summary>
		async Task<PasswordResetResponse> Send(PasswordResetRequest request)
		{
			try
			{
				var response = await BLL.ResetPassword(request);
				if (response.isValid)
					return response;
				DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), response.ErrorMsg);
			}
			catch (Exception ex)
			{
				DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
			}
			return null;
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId != Android.Resource.Id.Home)
				return base.OnOptionsItemSelected(item);
			Finish();
			return true;
		}
	}
}
