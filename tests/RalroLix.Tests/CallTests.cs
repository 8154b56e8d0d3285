using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Backend;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Droid.Core;
using ServiceStack;
using Xunit;

namespace RalroLix.Tests
{
	/// <summary>Voice calls (Twilio), video calls (OpenTok) and the contact centre.</summary>
	public class CallTests
	{
		static CallTests() => _ = App.Home;

		static async Task SignIn(string user)
		{
			var signedIn = await BLL.Login("DoctorApp", user, "Passw0rd!");
			AppPreferencesHelper.Put("UserId", signedIn.UserId);
			AppPreferencesHelper.Put("UserName", signedIn.UserName);
		}

		[Fact]
		public async Task VideoSessionsAreOnlyForAnOpenConsultationAndEndWithTheirLog()
		{
			await SignIn("doctor1");
			Assert.False((await BLL.NewVideoCallRequest(new VideoCallRequest { ConsultationId = "1001", isOutgoing = true })).Allowed);
			var call = await BLL.NewVideoCallRequest(new VideoCallRequest { ConsultationId = "1003", isOutgoing = true });
			var session = call.OpenTokSessionIdToken.Split('|')[0];
			Assert.True(call.Allowed);

			await SignIn("patient3");
			var answer = await BLL.NewVideoCallRequest(new VideoCallRequest { ConsultationId = "1003" });
			Assert.Equal(session, answer.OpenTokSessionIdToken.Split('|')[0]);
			Assert.NotEqual(call.OpenTokSessionIdToken, answer.OpenTokSessionIdToken);
			await Assert.ThrowsAsync<WebServiceException>(() => BLL.TrackVideoCallInfo(session, "1", "103", 1003, (int)VideoCallStatus.NoAnswer, 0));

			await SignIn("doctor1");
			await BLL.TrackVideoCallInfo(session, "1", "103", 1003, (int)VideoCallStatus.NoAnswer, 0);
			Assert.Equal((int)VideoCallStatus.NoAnswer, App.State.CallLogs.Single(l => l.CallSid == session).CallStatus);
			await SignIn("patient3");
			Assert.False((await BLL.NewVideoCallRequest(new VideoCallRequest { ConsultationId = "1003" })).Allowed);
		}

		[Fact]
		public async Task OnlyTheCallsPartiesLearnWhoIsCalling()
		{
			await SignIn("doctor2");
			Assert.StartsWith("capability:doctor2:", (await BLL.GetTwilioCapabilityToken()).Token);
			Assert.Equal(404, (await Assert.ThrowsAsync<WebServiceException>(() => BLL.GetVoIPCallInfo("CA1003"))).StatusCode);

			await SignIn("doctor1");
			var parties = (await BLL.GetVoIPCallInfo("CA1003")).Result;
			Assert.Equal(("Karim Nasser", "Sami Haddad"), (parties.CallerName, parties.CalleeName));
		}

		[Fact]
		public async Task AReservationIsAnsweredOnceByItsWorker()
		{
			App.State.ContactCenterTasks.Add(new ContactCenterTask { TaskSid = "WT-R", ReservationSid = "WR-R", WorkerId = 11, Attributes = new Dictionary<string, string> { ["FullName"] = "Noor Saleh" } });
			App.State.Accounts.Single(a => a.Id == 11).IsContactCenterAgent = true;
			await SignIn("doctor11");
			var pending = await BLL.GetWorkerPendingReservation();
			Assert.Equal(("WR-R", "Noor Saleh"), (pending.ReservationSid, pending.TaskAttributes["FullName"]));

			await BLL.UpdateWorkerReservationStatus("WR-R", "WT-R", 11, ReservationStatus.Rejected);
			Assert.Equal(409, (await Assert.ThrowsAsync<WebServiceException>(() => BLL.UpdateWorkerReservationStatus("WR-R", "WT-R", 11, ReservationStatus.Accepted))).StatusCode);
			Assert.Equal(404, (await Assert.ThrowsAsync<WebServiceException>(() => BLL.GetWorkerPendingReservation())).StatusCode);
			Assert.Equal("Rami Aziz", (await BLL.GetTaskAssignedWorkerInfo("WT-R")).FullName);
		}
	}
}
