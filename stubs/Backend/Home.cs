// The home screen's handlers: the consultation sessions found by doctor, customer, channel and status, and the users' stored notifications.
using System;
using System.Collections.Generic;
using System.Linq;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Backend
{
	/// <summary>A consultation between a doctor and a customer; LastState holds the server's state name.</summary>
	public partial class ConsultationSession
	{
		public int Id { get; set; }
		public int DoctorId { get; set; }
		public int CustomerId { get; set; }
		public string ChannelName { get; set; }
		public string ConsultationType { get; set; }
		public DateTime Created { get; set; }
		public string LastState { get; set; }
		public int LastFollowupId { get; set; }
		public bool ConsultForSameUser { get; set; }
		public string PatientGender { get; set; }
		public int PatientAge { get; set; }
		public string PatientHeight { get; set; }
		public string PatientWeight { get; set; }
		public string PatientChronicDiseases { get; set; }
		public string PatientAllergies { get; set; }
		public string CaseBrief { get; set; }
	}

	public partial class State
	{
		public List<ConsultationSession> ConsultationSessions { get; set; } = new List<ConsultationSession>();
		public List<UserNotificationDto> Notifications { get; set; } = new List<UserNotificationDto>();
		/// <summary>The Arabic names of the cities the accounts give in English.</summary>
		public Dictionary<string, string> CityNames_ar { get; set; } = new Dictionary<string, string>();
	}

	public partial class Services
	{
		/// <summary>The states each status of the list's segments stands for: new requests, open (accepted or extended) and closed (ended or rejected).</summary>
		public static readonly Dictionary<string, ConsultationState[]> StatusStates = new Dictionary<string, ConsultationState[]>(StringComparer.OrdinalIgnoreCase)
		{
			["New"] = new[] { ConsultationState.SessionRequested },
			["Open"] = new[] { ConsultationState.SessionAccepted, ConsultationState.SessionTimerEnded, ConsultationState.SessionExtendedForTokenByDoctorRequest,
				ConsultationState.SessionExtendedForFreeByDoctorRequest, ConsultationState.SessionExtendedForTokenByUserRequest, ConsultationState.SessionExtendedByUserFollowUpRequest },
			["Closed"] = new[] { ConsultationState.SessionRejected, ConsultationState.SessionEndedByDoctor, ConsultationState.SessionEndedByUser, ConsultationState.SessionEndedBySystem }
		};

		/// <summary>Only the caller's own sessions; a filter left at zero or empty matches all; newest first.</summary>
		public object Handle(ConsultationSessionFinder request, Call call)
		{
			var user = call.User;
			ConsultationState[] states = null;
			if (!string.IsNullOrEmpty(request.Status) && !StatusStates.TryGetValue(request.Status, out states))
				throw new HttpError(400, "ValidationException", $"'{request.Status}' is not a session status (New, Open, Closed)");
			var names = states?.Select(s => s.ToFriendlyString()).ToList();
			return new ConsultationSessionsResponse
			{
				Result = call.State.ConsultationSessions
					.Where(s => s.DoctorId == user.Id || s.CustomerId == user.Id)
					.Where(s => request.ConsultationId == 0 || s.Id == request.ConsultationId)
					.Where(s => string.IsNullOrEmpty(request.SubscriberDocId) || s.DoctorId.ToString() == request.SubscriberDocId)
					.Where(s => string.IsNullOrEmpty(request.SubscriberCustomerId) || s.CustomerId.ToString() == request.SubscriberCustomerId)
					.Where(s => string.IsNullOrEmpty(request.ChannelName) || s.ChannelName == request.ChannelName)
					.Where(s => names == null || names.Contains(s.LastState))
					.OrderByDescending(s => s.Created)
					.Select(s => SessionDto(call.State, s)).ToList()
			};
		}

		/// <summary>The session as the apps get it: its own fields with the customer's and the doctor's details.</summary>
		public static ConsultationSessionDto SessionDto(State state, ConsultationSession s)
		{
			var dto = s.ConvertTo<ConsultationSessionDto>();
			var c = state.Accounts.First(a => a.Id == s.CustomerId);
			var d = state.Accounts.First(a => a.Id == s.DoctorId);
			dto.ConsultationId = s.Id;
			dto.SubscriberCustomerId = c.Id;
			dto.SubscriberDocId = d.Id;
			dto.CustomerFirstName = c.FirstName;
			dto.CustomerLastName = c.LastName;
			dto.CustomerUserName = c.UserName;
			dto.CustomerBirthdate = c.Birthdate;
			dto.CustomerGender = c.Gender;
			dto.CustomerProfilePic = c.ProfilePic;
			dto.CountryName_en = c.Country;
			dto.CountryName_ar = c.Country_ar;
			dto.CityName_en = c.City;
			dto.CityName_ar = c.City == null ? null : state.CityNames_ar.GetValueOrDefault(c.City, c.City);
			dto.CustomerSNSEndPointArn = c.SNSEndPointArn;
			dto.CustomerSNSVoIPEndPointArn = c.SNSVoIPEndPointArn;
			dto.DoctorFirstName = d.FirstName;
			dto.DoctorLastName = d.LastName;
			dto.DoctorFullName = d.FirstName + " " + d.LastName;
			dto.DoctorProfilePic = d.ProfilePic;
			dto.SpecialtyTitle = state.MedicalSpecialties.FirstOrDefault(m => m.Id == d.PrimarySpecialtyId)?.Title;
			dto.DoctorSNSEndPointArn = d.SNSEndPointArn;
			dto.DoctorSNSVoIPEndPointArn = d.SNSVoIPEndPointArn;
			return dto;
		}

		static void OwnNotifications(int receiverId, Call call)
		{
			if (receiverId != call.User.Id)
				throw new HttpError(403, "Forbidden", "Only the receiver's own notifications can be read or changed");
		}

		public object Handle(GetUserNotificationRequest request, Call call)
		{
			OwnNotifications(request.ReceiverId, call);
			var found = call.State.Notifications.Where(n => n.ReceiverId == request.ReceiverId).OrderByDescending(n => n.Date);
			return new GetUserNotificationResponse { Results = (request.MaxResults > 0 ? found.Take(request.MaxResults) : found).ToList() };
		}

		/// <summary>The request names no notification, so the read flag is set on all of the receiver's.</summary>
		public object Handle(UpdateUserNotificationStatusRequest request, Call call)
		{
			OwnNotifications(request.ReceiverId, call);
			foreach (var n in call.State.Notifications.Where(n => n.ReceiverId == request.ReceiverId))
				n.Read = request.Read;
			Console.WriteLine($"[backend] notifications of {call.User.UserName} marked " + (request.Read == 0 ? "unread" : "read"));
			return new UpdateUserNotificationStatusResponse();
		}
	}
}
