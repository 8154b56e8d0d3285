// Doctor sign-up: the form of the RegisterDoctor request (specialties from BLL.GetMedicalSpecialties), checked field by field, then BLL.RegisterDoctor and the server's answer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using RalroLix.Droid.Core;

namespace RalroLix.DoctorApp.Droid
{
	/// <summary>
	/// Specialties load in the background while the form is usable. Check must pass before SignUp
	/// builds the RegisterDoctor request. Spinner row n maps to item n-1, because row 0 is the
	/// prompt.
	/// </summary>
	[Activity(ScreenOrientation = ScreenOrientation.Portrait)]
	public class SignUpActivity : AppCompatActivity
	{
		/// <summary>
		/// The English value is what gets sent; only the spinner shows the localized text. Row 2
		/// sends Genders[1].
		/// </summary>
		static readonly string[] Genders = { "Male", "Female" };

		EditText etFullNameEnglish, etFullNameArabic, etEmail, etMobile, etMedicalSchool, etLicenseNumber, etPassword, etConfirmPassword;
		Spinner spinnerGender, spinnerPrimarySpecialty;
		/// <summary>
		/// Empty until LoadSpecialties succeeds. Its order matches the spinner rows, so row n is
		/// specialties[n-1].
		/// </summary>
		List<MedicalSpecialtyDto> specialties = new List<MedicalSpecialtyDto>();

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.signup_activity);
			Title = Globalization.LocalizedString("SignUpTitle");
			SupportActionBar?.SetDisplayHomeAsUpEnabled(true);
			etFullNameEnglish = FindViewById<EditText>(Resource.Id.etFullNameEnglish);
			etFullNameArabic = FindViewById<EditText>(Resource.Id.etFullNameArabic);
			etEmail = FindViewById<EditText>(Resource.Id.etEmail);
			etMobile = FindViewById<EditText>(Resource.Id.etMobile);
			etMedicalSchool = FindViewById<EditText>(Resource.Id.etMedicalSchool);
			etLicenseNumber = FindViewById<EditText>(Resource.Id.etLicenseNumber);
			etPassword = FindViewById<EditText>(Resource.Id.etPassword);
			etConfirmPassword = FindViewById<EditText>(Resource.Id.etConfirmPassword);
			spinnerGender = FindViewById<Spinner>(Resource.Id.spinnerGender);
			spinnerPrimarySpecialty = FindViewById<Spinner>(Resource.Id.spinnerPrimarySpecialty);

			spinnerGender.Adapter = Choices("GenderChooseDropDown", Genders.Select(Globalization.GetLocalizedGender));
			// Holds just the prompt at this point, since specialties is still empty.
			spinnerPrimarySpecialty.Adapter = Choices("ChoosePrimarySpecialty", specialties.Select(s => s.Title));
			var signUp = FindViewById(Resource.Id.btnSignUp);
			signUp.Click += (s, e) => SignUp(signUp);
			// Not awaited, so OnCreate returns before the specialties arrive.
			LoadSpecialties();
		}

		/// <summary>
		/// A spinner's rows: the prompt first (nothing chosen), then the choices.
		/// </summary>
		ArrayAdapter<string> Choices(string promptKey, IEnumerable<string> choices) =>
			new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, new[] { Globalization.LocalizedString(promptKey) }.Concat(choices).ToList());

		async void LoadSpecialties()
		{
			try
			{
				specialties = (await BLL.GetMedicalSpecialties()).Result;
				// Rebuilt with the loaded items. Arabic titles show in Arabic, but the order stays
				// the same, so the index mapping in SignUp holds.
				spinnerPrimarySpecialty.Adapter = Choices("ChoosePrimarySpecialty", specialties.Select(s => Globalization.isArabic ? s.Title_ar : s.Title));
			}
			catch (Exception ex)
			{
				// On failure the spinner keeps only its prompt, so Check blocks sign-up with
				// PrimarySpecialtyItemEmpty.
				DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
			}
		}

		/// <summary>
		/// True for two or more words split on spaces, with empty pieces dropped. "first  last"
		/// gives 2 words and is true; "first" alone is false.
		/// </summary>
		static bool IsFullName(string name) => name.Split(' ', StringSplitOptions.RemoveEmptyEntries).Length > 1;

		/// <summary>
		/// The message of the first rule the form breaks, or null. The Arabic name is optional.
		/// </summary>
		string Check()
		{
			var nameEn = etFullNameEnglish.Text.Trim();
			var nameAr = etFullNameArabic.Text.Trim();
			var email = etEmail.Text.Trim();
			// The rules are ordered so that a more basic rule reports first. An empty English name
			// gives FullNameEnglishReqVal, not the one-word rule that is also broken. An empty
			// password gives PasswordReqVal before PasswordLengthVal.
			var rules = new (bool Broken, string Key)[]
			{
				(nameEn.Length == 0, "FullNameEnglishReqVal"),
				(!IsFullName(nameEn), "FullNameEnMustBeMoreThanOneWordVal"),
				(nameAr.Length > 0 && !IsFullName(nameAr), "FullNameArMustBeMoreThanOneWordVal"),
				(email.Length == 0, "MustEnterEmail"),
				(!Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"), "EmailRegExVal"),
				(spinnerGender.SelectedItemPosition < 1, "GenderItemEmpty"),
				(etMobile.Text.Trim().Length == 0, "MobileReqVal"),
				(etMedicalSchool.Text.Trim().Length == 0, "MedicalSchoolReqVal"),
				(spinnerPrimarySpecialty.SelectedItemPosition < 1, "PrimarySpecialtyItemEmpty"),
				(etLicenseNumber.Text.Trim().Length == 0, "MedicalLicenseReqVal"),
				(etPassword.Text.Length == 0, "PasswordReqVal"),
				(etPassword.Text.Length < 6, "PasswordLengthVal"),
				(etPassword.Text != etConfirmPassword.Text, "PasswordMatchVal")
			};
			// When nothing is broken, FirstOrDefault gives the default tuple (false, null), so
			// null is returned.
			var broken = rules.FirstOrDefault(r => r.Broken);
			return broken.Broken ? Globalization.LocalizedString(broken.Key) : null;
		}

		async void SignUp(View sender)
		{
			var error = Check();
			if (error != null)
			{
				DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), error);
				return;
			}

			// With a count of 2, "first middle last" becomes ["first", "middle last"]. Check has
			// ensured at least two words, so nameEn[1] exists.
			var nameEn = etFullNameEnglish.Text.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			// The Arabic name may be empty. That gives an empty array, and both Arabic name parts
			// are then null.
			var nameAr = etFullNameArabic.Text.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			// Check has ensured the position is at least 1.
			var specialty = specialties[spinnerPrimarySpecialty.SelectedItemPosition - 1];
			var request = new RegisterDoctor
			{
				FirstName = nameEn[0],
				LastName = nameEn[1].Trim(),
				FirstName_ar = nameAr.FirstOrDefault(),
				LastName_ar = nameAr.Skip(1).FirstOrDefault()?.Trim(),
				DisplayName = etFullNameEnglish.Text.Trim(),
				UserName = etEmail.Text.Trim(),
				Email = etEmail.Text.Trim(),
				Password = etPassword.Text,
				Gender = Genders[spinnerGender.SelectedItemPosition - 1],
				MobileNumber = etMobile.Text.Trim(),
				PrimaryEducation = etMedicalSchool.Text.Trim(),
				PrimarySpecialtyId = specialty.Id,
				PrimarySpecialty = specialty.Title,
				MedicalLicenseNumber = etLicenseNumber.Text.Trim(),
				DeviceToken = AppPreferencesHelper.Get("DeviceToken")
			};

			// Disabled for the request so it can't be sent twice. The finally block enables it
			// again on every outcome.
			sender.Enabled = false;
			try
			{
				var response = await BLL.RegisterDoctor(request);
				// On success, Finish is handed to the alert as its callback.
				if (response.Result)
					DialogHelper.ShowAlert(this, Globalization.LocalizedString("SignUpTitle"), Globalization.LocalizedString("SignUpThankYou"), Finish, false);
				else
					DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("GenericErrorMsg"));
			}
			catch (Exception ex)
			{
				DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
			}
			finally
			{
				sender.Enabled = true;
			}
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// Only the action bar's up button is handled here; it closes the screen.
			if (item.ItemId != Android.Resource.Id.Home)
				return base.OnOptionsItemSelected(item);
			Finish();
			return true;
		}
	}
}
