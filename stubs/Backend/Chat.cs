// The chat's handlers: a session's state and its history, state changes from the chat, notifications to the other party, and the doctor's medical classification of a session.
using System;
using System.Collections.Generic;
using System.Linq;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;

namespace Backend
{
	public partial class ConsultationSession
	{
		/// <summary>The states the session went through before LastState, oldest first.</summary>
		public List<string> PreviousStates { get; set; } = new List<string>();
		public int CompletionPercentage { get; set; }
		public bool? DidRate { get; set; }
		public string Rating { get; set; }
		public string Review { get; set; }
		public string RejectionReason { get; set; }
		public int? PrimaryClassificationId { get; set; }
		public int SecondaryClassificationId { get; set; }
		public string ClassificationOtherReasonDetails { get; set; }
	}

	/// <summary>A medical classification; the primary ones have no parent, the secondary ones belong to a primary one.</summary>
	public class MedicalClassification
	{
		public int Id { get; set; }
		public int ParentId { get; set; }
		public string Title { get; set; }
		public string Title_ar { get; set; }
	}

	public partial class State
	{
		public List<MedicalClassification> MedicalClassifications { get; set; } = new List<MedicalClassification>();
	}

	public partial class Services
	{
		/// <summary>The caller's own session (as its doctor or its customer).</summary>
		static ConsultationSession OwnSession(int id, Call call)
		{
			var user = call.User;
			var session = call.State.ConsultationSessions.FirstOrDefault(s => s.Id == id) ?? throw new HttpError(404, "NotFound", $"No consultation session {id}");
			if (session.DoctorId != user.Id && session.CustomerId != user.Id)
				throw new HttpError(403, "Forbidden", "Only the session's doctor and customer can see or change it");
			return session;
		}

		public object Handle(ConsultationSessionState request, Call call)
		{
			var session = OwnSession(request.Id, call);
			return new ConsultationSessionStateResponse
			{
				Result = new ConsultationSessionStateDto
				{
					LastState = session.LastState,
					PreviousStates = session.PreviousStates.Select(s => new ConsultationSessionStateDto { LastState = s }).ToList(),
					PrimaryMedicalClassificaitonId = session.PrimaryClassificationId
				}
			};
		}

		/// <summary>A new state (a server state name) with the session's progress; rating, review and rejection reason are kept when sent.</summary>
		public object Handle(ConsultationSessionUpdate request, Call call)
		{
			var session = OwnSession(request.Id, call);
			if (!Enum.TryParse<ConsultationState>(request.LastState, out var state) || state.ToFriendlyString() != request.LastState)
				throw new HttpError(400, "ValidationException", $"'{request.LastState}' is not a session state");
			if (session.LastState != null)
				session.PreviousStates.Add(session.LastState);
			session.LastState = request.LastState;
			session.CompletionPercentage = request.CompletionPercentage;
			if (request.DidRate != null)
				session.DidRate = request.DidRate;
			if (!string.IsNullOrEmpty(request.Rating))
				session.Rating = request.Rating;
			if (!string.IsNullOrEmpty(request.Review))
				session.Review = request.Review;
			if (!string.IsNullOrEmpty(request.RejectionReason))
				session.RejectionReason = request.RejectionReason;
			Console.WriteLine($"[backend] consultation {session.Id}: {session.LastState} ({session.CompletionPercentage}%)" + (session.RejectionReason != null && state == ConsultationState.SessionRejected ? ", reason: " + session.RejectionReason : ""));
			return new ConsultationSessionUpdateResponse();
		}

		/// <summary>Kept in the receiver's notifications when StoreInDB; the push is only logged (the receiver's device is not here).</summary>
		public object Handle(SendNotificationRequest request, Call call)
		{
			var sender = call.User;
			if (!call.State.Accounts.Any(a => a.Id == request.ReceiverId))
				throw new HttpError(404, "NotFound", $"No user {request.ReceiverId}");
			if (request.StoreInDB)
				call.State.Notifications.Add(new UserNotificationDto
				{
					Id = call.State.Notifications.Select(n => n.Id).DefaultIfEmpty().Max() + 1,
					ReceiverId = request.ReceiverId,
					SenderId = sender.Id,
					Message = request.DbMsg,
					Date = DateTime.UtcNow,
					EntityType = request.EntityType,
					EntityId = request.EntityId
				});
			if (request.SendPush)
				Console.WriteLine($"[backend] push to user {request.ReceiverId}: {request.PushMsg}");
			return new SendNotificationResponse();
		}

		static MedicalClassificaitonDto Dto(MedicalClassification c) => new MedicalClassificaitonDto { Id = c.Id, Title = c.Title, Title_ar = c.Title_ar };

		public object Handle(ConsultationClassificationsListing request, Call call)
		{
			call.User.ToString();
			return new ConsultationClassificationsListingResponse { Result = call.State.MedicalClassifications.Where(c => c.ParentId == 0).Select(Dto).ToList() };
		}

		public object Handle(ConsultationClassificationsSecondaryListing request, Call call)
		{
			call.User.ToString();
			return new ConsultationClassificationsListingResponse { Result = call.State.MedicalClassifications.Where(c => c.ParentId == request.Id && request.Id != 0).Select(Dto).ToList() };
		}

		/// <summary>The session's doctor classifies it: a primary classification, and a secondary one of it when it has any.</summary>
		public object Handle(SubmitConsultationClassification request, Call call)
		{
			var session = OwnSession(request.Id, call);
			if (session.DoctorId != call.User.Id)
				throw new HttpError(403, "Forbidden", "Only the session's doctor classifies it");
			var classifications = call.State.MedicalClassifications;
			if (!classifications.Any(c => c.Id == request.PrimaryClassificationId && c.ParentId == 0))
				throw new HttpError(400, "ValidationException", "PrimaryClassificationId is not a primary classification");
			if (request.SecondaryClassificationId != 0 && !classifications.Any(c => c.Id == request.SecondaryClassificationId && c.ParentId == request.PrimaryClassificationId))
				throw new HttpError(400, "ValidationException", "SecondaryClassificationId is not a classification of the primary one");
			session.PrimaryClassificationId = request.PrimaryClassificationId;
			session.SecondaryClassificationId = request.SecondaryClassificationId;
			session.ClassificationOtherReasonDetails = request.ClassificationOtherReasonDetails;
			Console.WriteLine($"[backend] consultation {session.Id} classified {request.PrimaryClassificationId}/{request.SecondaryClassificationId}");
			return new ClassificationSubmitResponse();
		}
	}
}
