// The local backend's handlers: one Handle method per request DTO, answering from the State (the other files here hold parts of this class).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Http;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Backend
{
	public partial class Services
	{
		static bool Same(string a, string b) => !string.IsNullOrEmpty(a) && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

		static string NewId() => Convert.ToHexString(RandomNumberGenerator.GetBytes(12));

		static string Flag(bool value) => value ? "1" : "0";

		public object Handle(Authenticate request, Call call)
		{
			switch ((request.provider ?? "").ToLowerInvariant())
			{
				case "credentials":
					var account = call.State.Accounts.FirstOrDefault(a => Same(a.UserName, request.UserName) || Same(a.Email, request.UserName));
					if (account == null || account.Password != Security.Decrypt(request.Password))
						throw new HttpError(401, "Unauthorized", "Invalid UserName or Password");
					var session = new Session { Id = NewId(), PermanentId = NewId(), Account = account };
					call.State.Sessions[session.Id] = session;
					call.State.Sessions[session.PermanentId] = session;
					call.Session = session;
					call.Http.Response.Cookies.Append("ss-id", session.Id, new CookieOptions { Path = "/", HttpOnly = true });
					call.Http.Response.Cookies.Append("ss-pid", session.PermanentId, new CookieOptions { Path = "/", HttpOnly = true, Expires = DateTimeOffset.UtcNow.AddYears(20) });
					Console.WriteLine($"[backend] {account.UserName} signed in");
					return Answer(session);
				case "logout":
					if (call.Session != null)
					{
						call.State.Sessions.Remove(call.Session.Id);
						call.State.Sessions.Remove(call.Session.PermanentId);
					}
					call.Http.Response.Cookies.Delete("ss-id");
					call.Http.Response.Cookies.Delete("ss-pid");
					return new AuthenticateResponse();
				case "":
					call.User.ToString();
					return Answer(call.Session);
				default:
					throw new HttpError(404, "NotFound", $"No configuration was added for OAuth provider '{request.provider}'");
			}
		}

		static AuthenticateResponse Answer(Session session)
		{
			var a = session.Account;
			return new AuthenticateResponse
			{
				UserId = a.Id.ToString(),
				SessionId = session.Id,
				UserName = a.UserName,
				DisplayName = a.FirstName + " " + a.LastName,
				Meta = new Dictionary<string, string>
				{
					["UserAuthId"] = a.Id.ToString(),
					["UserName"] = a.UserName,
					["FullName"] = a.FirstName + " " + a.LastName,
					["FullName_ar"] = (a.FirstName_ar ?? a.FirstName) + " " + (a.LastName_ar ?? a.LastName),
					["Gender"] = a.Gender,
					["Gender_ar"] = Same(a.Gender, "Female") ? "أنثى" : Same(a.Gender, "Male") ? "ذكر" : a.Gender,
					["DOB"] = a.Birthdate.Ticks.ToString(),
					["Phone"] = a.MobileNumber,
					["Country"] = a.Country,
					["Country_ar"] = a.Country_ar,
					["CountryIso"] = a.CountryIso,
					["City"] = a.City,
					["ProfilePic"] = a.ProfilePic,
					["isContactCenterAgent"] = Flag(a.IsContactCenterAgent),
					["ContactCenterAgentStatus"] = a.ContactCenterAgentStatus.ToString(),
					["isContactCenterAgentOnline"] = Flag(a.IsContactCenterAgentOnline)
				}
			};
		}

		public object Handle(RegisterDoctor request, Call call)
		{
			var userName = string.IsNullOrWhiteSpace(request.UserName) ? request.Email : request.UserName.Trim();
			var missing = new[] { ("Email", request.Email), ("Password", request.Password), ("FirstName", request.FirstName), ("LastName", request.LastName),
				("Gender", request.Gender), ("MobileNumber", request.MobileNumber), ("MedicalLicenseNumber", request.MedicalLicenseNumber) }
				.Where(f => string.IsNullOrWhiteSpace(f.Item2)).Select(f => f.Item1).ToList();
			if (missing.Count > 0)
				throw new HttpError(400, "ValidationException", "Required: " + string.Join(", ", missing));
			if (!request.Email.Contains('@'))
				throw new HttpError(400, "ValidationException", "Email is not a valid email address");
			var specialty = call.State.MedicalSpecialties.FirstOrDefault(s => s.Id == request.PrimarySpecialtyId)
				?? throw new HttpError(400, "ValidationException", "PrimarySpecialtyId is not a known specialty");
			if (call.State.Accounts.Any(a => Same(a.UserName, userName) || Same(a.Email, userName)))
				throw new HttpError(400, "AlreadyExists", "User already exists");
			if (call.State.Accounts.Any(a => Same(a.Email, request.Email) || Same(a.UserName, request.Email)))
				throw new HttpError(400, "AlreadyExists", "Email already exists");
			var account = new Account
			{
				Id = call.State.Accounts.Select(a => a.Id).DefaultIfEmpty().Max() + 1,
				Role = "Doctor",
				UserName = userName,
				Email = request.Email.Trim(),
				Password = request.Password,
				FirstName = request.FirstName,
				LastName = request.LastName,
				FirstName_ar = request.FirstName_ar,
				LastName_ar = request.LastName_ar,
				Gender = request.Gender,
				Birthdate = request.Birthdate,
				MobileNumber = request.MobileNumber,
				ProfilePic = request.ProfilePic,
				PrimarySpecialtyId = specialty.Id,
				PrimaryEducation = request.PrimaryEducation,
				MedicalLicenseNumber = request.MedicalLicenseNumber,
				MedicalLicinceIssuingCountry = request.MedicalLicinceIssuingCountry,
				DeviceToken = request.DeviceToken,
				SNSEndPointArn = request.SNSEndPointArn,
				VoIPDeviceToken = request.VoIPDeviceToken,
				SNSVoIPEndPointArn = request.SNSVoIPEndPointArn
			};
			call.State.Accounts.Add(account);
			Console.WriteLine($"[backend] doctor {account.UserName} registered");
			return new RegisterDoctorResponse { UserId = account.Id.ToString(), Result = true };
		}

		public object Handle(MedicalSpecialtyListing request, Call call) => new MedicalSpecialtyListingResponse
		{
			Result = call.State.MedicalSpecialties.Where(s => s.ParentSpecialtyId == request.ParentSpecialtyId).Select(s => s.ConvertTo<MedicalSpecialtyDto>()).ToList()
		};

		public object Handle(PasswordResetRequest request, Call call)
		{
			var resets = call.State.PasswordResets;
			if (request.StepNo == PasswordResetStep.Step1)
			{
				var account = call.State.Accounts.FirstOrDefault(a => Same(a.UserName, request.UserEmail?.Trim()) || Same(a.Email, request.UserEmail?.Trim()) || Same(a.MobileNumber, request.UserEmail?.Trim()));
				if (account == null)
					return new PasswordResetResponse { UserEmail = request.UserEmail, ErrorMsg = "No account has this user name, email or mobile number" };
				var reset = new PasswordReset { RequestId = NewId(), Account = account, Pin = RandomNumberGenerator.GetInt32(10000).ToString("D4") };
				resets[reset.RequestId] = reset;
				Console.WriteLine($"[backend] password reset pin for {account.UserName} ({account.Email}): {reset.Pin}");
				return new PasswordResetResponse { UserEmail = account.Email, isValid = true, RequestId = reset.RequestId };
			}
			if (request.RequestId == null || !resets.TryGetValue(request.RequestId, out var pending))
				return new PasswordResetResponse { UserEmail = request.UserEmail, RequestId = request.RequestId, ErrorMsg = "This reset request is unknown or finished; start again" };
			var answer = new PasswordResetResponse { UserEmail = pending.Account.Email, RequestId = pending.RequestId };
			if (request.StepNo == PasswordResetStep.Step2 || request.AuthCode?.Trim() == pending.Pin)
				pending.Verified = request.AuthCode?.Trim() == pending.Pin;
			if (!pending.Verified || request.StepNo == PasswordResetStep.Step2)
			{
				answer.isValid = pending.Verified;
				answer.ErrorMsg = pending.Verified ? null : "The code is not correct";
				return answer;
			}
			if (string.IsNullOrEmpty(request.NewPassword))
				answer.ErrorMsg = "The new password is required";
			else if (request.NewPassword != request.NewPasswordConfirmation)
				answer.ErrorMsg = "The passwords do not match";
			else
			{
				pending.Account.Password = request.NewPassword;
				resets.Remove(pending.RequestId);
				answer.isValid = true;
				Console.WriteLine($"[backend] password of {pending.Account.UserName} reset");
			}
			return answer;
		}

		public object Handle(SubmitFeedbackRequest request, Call call)
		{
			request.OriginatorUserAuthid = call.User.Id;
			if (string.IsNullOrWhiteSpace(request.Title) && string.IsNullOrWhiteSpace(request.Details))
				throw new HttpError(400, "ValidationException", "The feedback has no title or details");
			call.State.Feedbacks.Add(request);
			Console.WriteLine($"[backend] feedback from {call.User.UserName}: {request.FeedbackType} {request.Title}");
			return new SubmitFeedbackResponse();
		}
	}
}
