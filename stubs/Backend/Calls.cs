// The calls' handlers: Twilio capability tokens, the parties of a voice call, OpenTok video sessions of a consultation, the call log, and the contact centre's tasks and reservations.
using System;
using System.Collections.Generic;
using System.Linq;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;

namespace Backend
{
	/// <summary>A voice call placed to a user through Twilio; its incoming side sees "client:CONSULTID{ConsultationId}CALLSID{CallSid}" as From.</summary>
	public class VoiceCall
	{
		public string CallSid { get; set; }
		public int ConsultationId { get; set; }
		public int CallerId { get; set; }
		public int CalleeId { get; set; }
	}

	/// <summary>A contact-centre task (a caller waiting) reserved for a worker, with what the worker's screen shows of the caller.</summary>
	public class ContactCenterTask
	{
		public string TaskSid { get; set; }
		public string ReservationSid { get; set; }
		public int WorkerId { get; set; }
		public ReservationStatus ReservationStatus { get; set; }
		public Dictionary<string, string> Attributes { get; set; } = new Dictionary<string, string>();
	}

	public class VideoCall
	{
		public string SessionId;
		public int ConsultationId, CallerId, CalleeId;
		public bool Ended;
	}

	public partial class State
	{
		public List<VoiceCall> VoiceCalls { get; set; } = new List<VoiceCall>();
		public List<ContactCenterTask> ContactCenterTasks { get; set; } = new List<ContactCenterTask>();
		public readonly List<VideoCall> VideoCalls = new List<VideoCall>();
		public readonly List<CallLogRequest> CallLogs = new List<CallLogRequest>();
	}

	public partial class Services
	{
		/// <summary>The signed-in user's token; it names the Twilio client identity (the user name) and may make and take calls.</summary>
		public object Handle(CapabilityToken request, Call call)
		{
			var user = call.User;
			if (request.UserId != 0 && request.UserId != user.Id)
				throw new HttpError(403, "Forbidden", "A capability token is only given for the signed-in user");
			// In this stub the token is a plain "capability:" string holding the user name and a
			// new id, while a real Twilio capability token is a signed JWT that the Twilio client
			// checks.
			return new CapabilityTokenResponse { Token = $"capability:{user.UserName}:{NewId()}" };
		}

		public object Handle(CallInfoRequest request, Call call)
		{
			var voiceCall = call.State.VoiceCalls.FirstOrDefault(c => c.CallSid == request.CallSid && (c.CallerId == call.User.Id || c.CalleeId == call.User.Id))
				?? throw new HttpError(404, "NotFound", $"No call {request.CallSid} of yours");
			var caller = call.State.Accounts.First(a => a.Id == voiceCall.CallerId);
			var callee = call.State.Accounts.First(a => a.Id == voiceCall.CalleeId);
			return new CallInfoResponse
			{
				Result = new Peer2PeerVoIPCallDto
				{
					CallerClientId = caller.UserName,
					CallerName = caller.FirstName + " " + caller.LastName,
					CallerInfo = $"{caller.Country} | {caller.Gender}",
					CallerProfilePic = caller.ProfilePic,
					CalleeClientId = callee.UserName,
					CalleeName = callee.FirstName + " " + callee.LastName,
					CalleeInfo = $"{callee.Country} | {callee.Gender}",
					CalleeProfilePic = callee.ProfilePic
				}
			};
		}

		/// <summary>
		/// An open consultation's parties only. Outgoing starts a new session to the other party; answering joins the newest session
		/// still waiting for this user. The answer is "sessionId|token", the token being this user's.
		/// </summary>
		public object Handle(VideoCallRequest request, Call call)
		{
			var user = call.User;
			var session = call.State.ConsultationSessions.FirstOrDefault(s => s.Id.ToString() == request.ConsultationId && (s.DoctorId == user.Id || s.CustomerId == user.Id))
				?? throw new HttpError(404, "NotFound", $"No consultation {request.ConsultationId} of yours");
			if (!StatusStates["Open"].Any(s => s.ToFriendlyString() == session.LastState))
				return new VideoCallResponse { ErrorMessage = "Video calls are only possible in an open consultation" };
			VideoCall video;
			if (request.isOutgoing)
			{
				// Here the session id is made locally as "1_" followed by a new id, while a real
				// OpenTok session id is created by the OpenTok service.
				video = new VideoCall { SessionId = "1_" + NewId(), ConsultationId = session.Id, CallerId = user.Id, CalleeId = user.Id == session.DoctorId ? session.CustomerId : session.DoctorId };
				call.State.VideoCalls.Add(video);
				Console.WriteLine($"[backend] video call {video.SessionId} from {user.UserName} in consultation {session.Id}");
			}
			else
			{
				video = call.State.VideoCalls.LastOrDefault(v => v.ConsultationId == session.Id && v.CalleeId == user.Id && !v.Ended);
				if (video == null)
					return new VideoCallResponse { ErrorMessage = "No video call is waiting for you in this consultation" };
			}
			// The token after the bar is also made locally from a new id, while a real OpenTok
			// token is generated for the session by an OpenTok server SDK and checked by OpenTok
			// when the client connects.
			return new VideoCallResponse { Allowed = true, OpenTokSessionIdToken = $"{video.SessionId}|T1=={NewId()}" };
		}

		/// <summary>The caller logs how the call ended; a video call's session (CallSid) ends with it.</summary>
		public object Handle(CallLogRequest request, Call call)
		{
			if (request.From != call.User.Id)
				throw new HttpError(403, "Forbidden", "Only the caller logs a call");
			call.State.CallLogs.Add(request);
			foreach (var video in call.State.VideoCalls.Where(v => v.SessionId == request.CallSid))
				video.Ended = true;
			Console.WriteLine($"[backend] call {request.CallSid} logged: status {request.CallStatus}, {request.CallDuration} s");
			return new CallLogResponse();
		}

		static Account Worker(Call call, int userId)
		{
			var worker = userId == 0 ? call.User : call.State.Accounts.FirstOrDefault(a => a.Id == userId);
			if (worker == null || !worker.IsContactCenterAgent)
				throw new HttpError(404, "NotFound", "No contact-centre agent has this id");
			return worker;
		}

		public object Handle(WorkerPendingReservation request, Call call)
		{
			var worker = Worker(call, request.UserId);
			var task = call.State.ContactCenterTasks.FirstOrDefault(t => t.WorkerId == worker.Id && t.ReservationStatus == ReservationStatus.Pending)
				?? throw new HttpError(404, "NotFound", "No reservation is pending for " + worker.UserName);
			return new WorkerPendingReservationResponse { WorkerSid = "WK" + worker.Id, ReservationSid = task.ReservationSid, TaskSid = task.TaskSid, TaskAttributes = task.Attributes };
		}

		public object Handle(WorkerReservationReply request, Call call)
		{
			var worker = Worker(call, request.UserId);
			var task = call.State.ContactCenterTasks.FirstOrDefault(t => t.ReservationSid == request.ReservationSid && t.TaskSid == request.TaskSid && t.WorkerId == worker.Id)
				?? throw new HttpError(404, "NotFound", $"No reservation {request.ReservationSid} for {worker.UserName}");
			if (task.ReservationStatus != ReservationStatus.Pending)
				throw new HttpError(409, "Conflict", $"The reservation is already {task.ReservationStatus}");
			if (request.ReservationStatus != ReservationStatus.Accepted && request.ReservationStatus != ReservationStatus.Rejected)
				throw new HttpError(400, "ValidationException", "A reservation is answered with Accepted or Rejected");
			task.ReservationStatus = request.ReservationStatus;
			Console.WriteLine($"[backend] {worker.UserName} {request.ReservationStatus} reservation {task.ReservationSid}");
			return new WorkerReservationReplyResponse();
		}

		/// <summary>Who took the task: what the caller's screen shows of the worker.</summary>
		public object Handle(TaskAssignedWorkerRequest request, Call call)
		{
			var task = call.State.ContactCenterTasks.FirstOrDefault(t => t.TaskSid == request.TaskSid)
				?? throw new HttpError(404, "NotFound", $"No task {request.TaskSid}");
			var worker = call.State.Accounts.First(a => a.Id == task.WorkerId);
			var specialty = call.State.MedicalSpecialties.FirstOrDefault(s => s.Id == worker.PrimarySpecialtyId);
			return new TaskAssignedWorkerResponse
			{
				UserName = worker.UserName,
				UserId = worker.Id,
				FullName = worker.FirstName + " " + worker.LastName,
				FullName_ar = (worker.FirstName_ar ?? worker.FirstName) + " " + (worker.LastName_ar ?? worker.LastName),
				Info = specialty?.Title,
				Info_ar = specialty?.Title_ar,
				ProfilePic = worker.ProfilePic
			};
		}
	}
}
