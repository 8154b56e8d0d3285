// The local backend's state: loaded from the seed file, kept in memory and changed by the requests.
using System;
using System.Collections.Generic;
using System.IO;
using RalroLix.Backend.Service.ServiceModel;
using ServiceStack.Text;

namespace Backend
{
	public class Account
	{
		public int Id { get; set; }
		public string Role { get; set; }
		public string UserName { get; set; }
		public string Email { get; set; }
		public string Password { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string FirstName_ar { get; set; }
		public string LastName_ar { get; set; }
		public string Gender { get; set; }
		public DateTime Birthdate { get; set; }
		public string MobileNumber { get; set; }
		public string ProfilePic { get; set; }
		public string Country { get; set; }
		public string Country_ar { get; set; }
		public string CountryIso { get; set; }
		public string City { get; set; }
		public int PrimarySpecialtyId { get; set; }
		public string PrimaryEducation { get; set; }
		public string MedicalLicenseNumber { get; set; }
		public string MedicalLicinceIssuingCountry { get; set; }
		public bool IsContactCenterAgent { get; set; }
		public int ContactCenterAgentStatus { get; set; }
		public bool IsContactCenterAgentOnline { get; set; }
		public string DeviceToken { get; set; }
		public string SNSEndPointArn { get; set; }
		public string VoIPDeviceToken { get; set; }
		public string SNSVoIPEndPointArn { get; set; }
	}

	public class MedicalSpecialty
	{
		public int Id { get; set; }
		public int ParentSpecialtyId { get; set; }
		public int CategoryId { get; set; }
		public string Title { get; set; }
		public string Title_ar { get; set; }
	}

	public class MedicalCategory
	{
		public int Id { get; set; }
		public string Title { get; set; }
		public string Title_ar { get; set; }
		public string Icon { get; set; }
	}

	public class Session
	{
		public string Id;
		public string PermanentId;
		public Account Account;
	}

	public class PasswordReset
	{
		public string RequestId;
		public Account Account;
		public string Pin;
		public bool Verified;
	}

	public partial class State
	{
		public List<Account> Accounts { get; set; } = new List<Account>();
		public List<MedicalCategory> MedicalCategories { get; set; } = new List<MedicalCategory>();
		public List<MedicalSpecialty> MedicalSpecialties { get; set; } = new List<MedicalSpecialty>();

		public readonly Dictionary<string, Session> Sessions = new Dictionary<string, Session>();
		public readonly Dictionary<string, PasswordReset> PasswordResets = new Dictionary<string, PasswordReset>();
		public readonly List<SubmitFeedbackRequest> Feedbacks = new List<SubmitFeedbackRequest>();
		public readonly Realtime Realtime = new Realtime();

		public static State Load(string seedFile) => JsonSerializer.DeserializeFromString<State>(File.ReadAllText(seedFile));
	}
}
