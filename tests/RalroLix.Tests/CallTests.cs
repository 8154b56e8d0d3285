/*
 * Tests voice calls, video calls and contact-centre reservations in two ways. Some drive a
 * signed-in device with commands (menu, tap, ring, wait) and read its screen dump. Others call BLL
 * directly and then check the backend's App.State. The device tests start from InChat (the chat of
 * consultation 1003) or from Listening (Twilio set up from the home screen). The BLL tests rely on
 * call order: each SignIn picks the account the following BLL calls act as, and the assertions
 * after it depend on that account.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using AndroidHost;
using Backend;
using DroidDevice;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Droid.Core;
using ServiceStack;
using Xunit;

namespace RalroLix.Tests
{
	/// <summary>Voice calls (Twilio), video calls (OpenTok) and the contact centre.</summary>
	public class CallTests
	{
		/// <summary>
		/// Reading App.Home forces App's static constructor to run first, which starts the backend
		/// and sets RALROLIX_SERVICES_URL before any device or BLL call here.
		/// </summary>
		static CallTests() => _ = App.Home;

		/// <summary>From the start: signed in as doctor1, the chat of open consultation 1003 (with Karim Nasser).</summary>
		static AndroidDevice InChat()
		{
			var device = App.SignedIn();
			// Tab 1 holds the consultation list, which OpenFromList searches segment by segment.
			device.Run("tab 1");
			App.OpenFromList(device, 1003);
			var chat = device.Screen();
			// The screen dump is the failure message, so a wrong screen is printed in full.
			Assert.True(chat.StartsWith("activity ConsultationChatActivity \"Consultation # 1003\""), chat);
			return device;
		}

		/// <summary>The app's phone listens for calls once Twilio is set up (the home screen's InitializeTwilioInstance, isFromHomeScreen).</summary>
		static AndroidDevice Listening()
		{
			var device = App.SignedIn();
			// The call must run on the UI loop because it takes the top activity; true marks it as
			// coming from the home screen.
			UiLoop.Send(() => VoIPManager.InitializeTwilioInstance(device.TopActivity, true));
			// Waits are in milliseconds (Until's 40 waits of 500 make its 20 s), so this gives the
			// set-up 10 ms to finish what it queued.
			device.Run("wait 10");
			return device;
		}

		[Fact]
		public void TheDoctorCallsThePatientMutesSpeaksOutAndHangsUp()
		{
			var device = InChat();
			device.Run("menu action_voip_call");
			// 1.5 s lets the call connect and its timer start, and the pattern accepts any time
			// from 00:00 to 00:09.
			device.Run("wait 1500");
			var call = device.Screen();
			Assert.StartsWith("activity VoiceCallActivity", call);
			Assert.Contains("tvUserName TextView \"Karim Nasser\"", call);
			Assert.Matches("tvCallStatus TextView \"00:0\\d\"", call);
			// The connection is kept before hanging up so its state can still be read once
			// SharedPhone has no active call.
			var connection = VoIPManager.SharedPhone.ActiveConnection;
			// A call placed from a consultation carries Type=Peer2Peer, the same parameter the
			// incoming patient call below is rung with.
			Assert.Equal("Peer2Peer", connection.Parameters["Type"]);

			device.Run("tap btnMicrophone");
			device.Run("tap btnSpeaker");
			Assert.True(connection.Muted);
			// The speaker is checked on the system AudioManager rather than on the activity's
			// button.
			Assert.True(((Android.Media.AudioManager)Device.Application.GetSystemService(Android.Content.Context.AudioService)).SpeakerphoneOn);

			device.Run("tap btnMinimize");
			// Minimising leaves a floating button over the chat, and tapping it brings the call
			// screen back.
			Assert.Contains("- FloatingActionButton", device.Screen());
			device.Run("tap FloatingActionButton");
			device.Run("wait 1000");
			Assert.StartsWith("activity VoiceCallActivity", device.Screen());
			// The call was placed from the chat, so hanging up returns there rather than to the
			// home screen.
			device.Run("tap btnReject");
			device.Run("wait 1000");
			Assert.StartsWith("activity ConsultationChatActivity", device.Screen());
			Assert.Equal(TwilioClient.Android.ConnectionState.Disconnected, connection.State);
			Assert.False(VoIPManager.SharedPhone.HasActiveCall);
		}

		[Fact]
		public void APatientsCallRingsIsAcceptedAndHungUp()
		{
			var device = Listening();
			// The caller id names consultation 1003 and call CA1003, and the ringing screen shows
			// the patient of that consultation.
			device.Run("ring Type=Peer2Peer From=client:CONSULTID1003CALLSIDCA1003");
			var ringing = device.Screen();
			Assert.Contains("tvUserName TextView \"Karim Nasser\"", ringing);
			Assert.Contains("tvCallStatus TextView \"Incoming call\"", ringing);

			device.Run("tap btnAccept");
			device.Run("wait 1500");
			var answered = device.Screen();
			Assert.True(Regex.IsMatch(answered, "tvCallStatus TextView \"00:0\\d\""), answered);
			var connection = VoIPManager.SharedPhone.ActiveConnection;
			Assert.Equal(TwilioClient.Android.ConnectionState.Connected, connection.State);

			device.Run("tap btnReject");
			device.Run("wait 1000");
			// The call was answered from the home screen, so hanging up returns there.
			Assert.StartsWith("activity HomeTabBarActivity", device.Screen());
			Assert.Equal(TwilioClient.Android.ConnectionState.Disconnected, connection.State);
		}

		[Fact]
		public void AContactCentreCallShowsTheWaitingCallerAndARejectAnswersTheReservation()
		{
			var device = Listening();
			// A ring without Type, from a plain client name, is shown as a contact-centre call;
			// the caller's name and info come from the backend's seeded task whose reservation is
			// WR5001.
			device.Run("ring From=client:patient1");
			var ringing = device.Screen();
			Assert.True(ringing.Contains("tvUserName TextView \"Omar Khalil\""), ringing);
			Assert.Contains("tvInfo TextView \"Asks for a call back about his asthma\"", ringing);

			device.Run("tap btnReject");
			device.Run("wait 500");
			// Rejecting answers the reservation on the backend, which is checked in App.State
			// rather than on the screen.
			Assert.Equal(ReservationStatus.Rejected, App.State.ContactCenterTasks.Single(t => t.ReservationSid == "WR5001").ReservationStatus);
			Assert.StartsWith("activity HomeTabBarActivity", device.Screen());
		}

		[Fact]
		public void AVideoCallWaitsForThePatientAndHangingUpLogsIt()
		{
			var device = InChat();
			device.Run("menu action_video_call");
			var call = device.Screen();
			Assert.StartsWith("activity VideoCallActivity", call);
			Assert.Contains("tvCallStatus TextView \"Waiting for the other side to join\"", call);
			// The session id is read while the call screen is still on top; after hanging up it is
			// gone.
			var session = ((VideoCallActivity)device.TopActivity).SessionId;

			device.Run("tap btnReject");
			device.Run("wait 1000");
			Assert.StartsWith("activity ConsultationChatActivity", device.Screen());
			// The call log is keyed by the OpenTok session id, and its status is stored as an int.
			Assert.Equal((int)VideoCallStatus.DisconnectedByCaller, App.State.CallLogs.Single(l => l.CallSid == session).CallStatus);
		}

		[Fact]
		public void AVideoCallNobodyJoinsEndsAsNoAnswer()
		{
			var device = InChat();
			device.Run("menu action_video_call");
			var call = (VideoCallActivity)device.TopActivity;
			// The code waits 60 s (of real time) for the patient; the test shortens the wait to 2 s.
			typeof(VideoCallActivity).GetField("ConnectionTimeOutTimer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(call, TimeSpan.FromSeconds(2));
			// Lets 3.5 s of real time pass, beyond the shortened 2 s wait; "wait 2500" then gives
			// the device time to act on the timeout and return to the chat.
			Thread.Sleep(3500);
			device.Run("wait 2500");
			Assert.StartsWith("activity ConsultationChatActivity", device.Screen());
			Assert.Equal((int)VideoCallStatus.NoAnswer, App.State.CallLogs.Single(l => l.CallSid == call.SessionId).CallStatus);
		}

		[Fact]
		public void AnIncomingVideoCallOpensFromTheChatsIntent()
		{
			var device = Listening();
			// Puts a patient-to-doctor call (caller 103, callee 1) for consultation 1003 straight
			// into the backend, as if the patient had started it.
			App.State.VideoCalls.Add(new VideoCall { SessionId = "1_from_patient", ConsultationId = 1003, CallerId = 103, CalleeId = 1 });
			// The ViewModel extra is the session as the backend's DTO in JSON, built the same way
			// the service builds it.
			var session = Services.SessionDto(App.State, App.State.ConsultationSessions.Single(c => c.Id == 1003)).ToJson();
			UiLoop.Send(() => device.TopActivity.StartActivity(new Android.Content.Intent(device.TopActivity, typeof(RalroLix.DoctorApp.Droid.ConsultationChatActivity))
				.PutExtra("ViewModel", session).PutExtra("ShowIncomingVideoCall", true)));
			// With ShowIncomingVideoCall set, the chat opens VideoCallActivity on the waiting
			// session without any tap.
			device.Run("wait 10");

			Assert.StartsWith("activity VideoCallActivity", device.Screen());
			Assert.Equal("1_from_patient", ((VideoCallActivity)device.TopActivity).SessionId);
			device.Run("tap btnReject");
			device.Run("wait 1000");
			Assert.StartsWith("activity ConsultationChatActivity", device.Screen());
		}

		/// <summary>
		/// Signs BLL itself in as the DoctorApp client, with no device; the BLL calls that follow
		/// act as this user.
		/// </summary>
		static Task SignIn(string user) => BLL.Login("DoctorApp", user, "Passw0rd!");

		[Fact]
		public async Task VideoSessionsAreOnlyForAnOpenConsultationAndEndWithTheirLog()
		{
			await SignIn("doctor1");
			// Consultation 1001 is refused, while 1003 is allowed.
			Assert.False((await BLL.NewVideoCallRequest(new VideoCallRequest { ConsultationId = "1001", isOutgoing = true })).Allowed);
			var call = await BLL.NewVideoCallRequest(new VideoCallRequest { ConsultationId = "1003", isOutgoing = true });
			// The field holds the session id and a token joined by '|', and the part before the
			// bar is the OpenTok session.
			var session = call.OpenTokSessionIdToken.Split('|')[0];
			Assert.True(call.Allowed);

			await SignIn("patient3");
			var answer = await BLL.NewVideoCallRequest(new VideoCallRequest { ConsultationId = "1003" });
			Assert.Equal(session, answer.OpenTokSessionIdToken.Split('|')[0]);
			// The patient joins the same session with a different token.
			Assert.NotEqual(call.OpenTokSessionIdToken, answer.OpenTokSessionIdToken);
			// The patient may not log the call; only the doctor's log below succeeds.
			await Assert.ThrowsAsync<WebServiceException>(() => BLL.TrackVideoCallInfo(session, "1", "103", 1003, (int)VideoCallStatus.NoAnswer, 0));

			await SignIn("doctor1");
			await BLL.TrackVideoCallInfo(session, "1", "103", 1003, (int)VideoCallStatus.NoAnswer, 0);
			Assert.Equal((int)VideoCallStatus.NoAnswer, App.State.CallLogs.Single(l => l.CallSid == session).CallStatus);
			await SignIn("patient3");
			// Once the call is logged as NoAnswer, a new request for the same consultation is no
			// longer allowed.
			Assert.False((await BLL.NewVideoCallRequest(new VideoCallRequest { ConsultationId = "1003" })).Allowed);
		}

		[Fact]
		public async Task OnlyTheCallsPartiesLearnWhoIsCalling()
		{
			await SignIn("doctor2");
			Assert.StartsWith("capability:doctor2:", (await BLL.GetTwilioCapabilityToken("doctor2", 2)).Token);
			// doctor2 is not a party to call CA1003 and gets 404 rather than its names.
			Assert.Equal(404, (await Assert.ThrowsAsync<WebServiceException>(() => BLL.GetVoIPCallInfo("CA1003"))).StatusCode);

			await SignIn("doctor1");
			var parties = (await BLL.GetVoIPCallInfo("CA1003")).Result;
			Assert.Equal(("Karim Nasser", "Sami Haddad"), (parties.CallerName, parties.CalleeName));
		}

		[Fact]
		public async Task AReservationIsAnsweredOnceByItsWorker()
		{
			// Adds a task and reservation with ids no seeded data uses, and makes account 11 a
			// contact-centre agent so it can see them; neither change is undone afterwards.
			App.State.ContactCenterTasks.Add(new ContactCenterTask { TaskSid = "WT-R", ReservationSid = "WR-R", WorkerId = 11, Attributes = new Dictionary<string, string> { ["FullName"] = "Noor Saleh" } });
			App.State.Accounts.Single(a => a.Id == 11).IsContactCenterAgent = true;
			await SignIn("doctor11");
			var pending = await BLL.GetWorkerPendingReservation("doctor11", 11);
			Assert.Equal(("WR-R", "Noor Saleh"), (pending.ReservationSid, pending.TaskAttributes["FullName"]));

			await BLL.UpdateWorkerReservationStatus("WR-R", "WT-R", 11, ReservationStatus.Rejected);
			// A reservation is answered once: a second update after the rejection gets 409, and
			// the worker then has no pending reservation (404).
			Assert.Equal(409, (await Assert.ThrowsAsync<WebServiceException>(() => BLL.UpdateWorkerReservationStatus("WR-R", "WT-R", 11, ReservationStatus.Accepted))).StatusCode);
			Assert.Equal(404, (await Assert.ThrowsAsync<WebServiceException>(() => BLL.GetWorkerPendingReservation("doctor11", 11))).StatusCode);
			// The task still reports its assigned worker after the reservation is rejected.
			Assert.Equal("Rami Aziz", (await BLL.GetTaskAssignedWorkerInfo("WT-R")).FullName);
		}
	}
}
