/*
 * Exercises the doctor app's consultation chat against the one backend shared by the whole run.
 * Each test opens a session through OpenChat, acts through device commands and then checks three
 * places: the device's screen dump, the app's local chat database, and the backend's state
 * (sessions, realtime channel history, S3 objects, notifications). PatientSends plays the patient
 * by posting JSON to the backend's realtime publish endpoint. Tests change session states, so
 * every instance snapshots them in its constructor and puts them back in Dispose. Channel
 * messages, S3 objects and local rooms are not put back; OpenChat clears only the local room of
 * the session it opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using AndroidHost;
using RalroLix.Droid.Core;
using Xunit;

namespace RalroLix.Tests
{
	/// <summary>The consultation chat, from sign in and the consultation list on; the patient's side is played on the session's channel.</summary>
	public class ChatTests : IDisposable
	{
		/// <summary>The sessions' states before the test, put back after it: the other tests read the seeded states.</summary>
		readonly List<(global::Backend.ConsultationSession Session, string State, List<string> Previous, string Reason, string Review)> before;

		public ChatTests()
		{
			// PreviousStates is copied with ToList, so states appended to the live list during the
			// test do not alter the snapshot.
			lock (App.State)
				before = App.State.ConsultationSessions.Select(s => (s, s.LastState, s.PreviousStates.ToList(), s.RejectionReason, s.Review)).ToList();
		}

		public void Dispose()
		{
			// Tuple assignment writes all four fields back, and the copied list becomes the
			// session's live PreviousStates list.
			lock (App.State)
				foreach (var b in before)
					(b.Session.LastState, b.Session.PreviousStates, b.Session.RejectionReason, b.Session.Review) = (b.State, b.Previous, b.Reason, b.Review);
		}

		/// <summary>
		/// Reading App.Home forces App's static constructor to run, starting the backend before any
		/// test here.
		/// </summary>
		static ChatTests() => _ = App.Home;

		/// <summary>Signs in from a first start (the chat's local database is the process's, so the session's room is forgotten first) and opens the session from the list.</summary>
		static AndroidDevice OpenChat(int id, string user = "doctor1")
		{
			// The local room is keyed by the same name as the session's realtime channel,
			// consultation_{id}.
			var room = ChatRoomRepository.GetChatRoom("consultation_" + id);
			if (room != null)
			{
				// The room's messages are deleted before the room itself, so none of them is left
				// pointing at a deleted room.
				foreach (var m in ChatMessageRepository.GetChatMessages(room.Id))
					ChatMessageRepository.DeleteChatMessage(m.Id);
				ChatRoomRepository.DeleteChatRoom(room.Id);
			}
			// Clearing the stored user and its Meta makes sign-in start as a first start instead
			// of resuming the account of an earlier test.
			foreach (var key in new[] { "UserId", "UserName" })
				AppPreferencesHelper.Remove(key);
			CurrentUser.Meta = null;
			var d = App.SignedIn(user);
			d.Run("tab 1");
			App.OpenFromList(d, id);
			Assert.StartsWith($"activity ConsultationChatActivity \"Consultation # {id}\"", d.Screen());
			return d;
		}

		/// <summary>Lets time pass until the condition holds (at most 20 s).</summary>
		static void Until(AndroidDevice d, Func<bool> condition)
		{
			// Tries at most 40 times with 500 ms waits (20 s). The condition is checked once more
			// after the loop, so a timeout fails the assertion. For example, a condition that
			// holds after three waits returns after 1.5 s.
			for (int i = 0; i < 40 && !condition(); i++)
				d.Run("wait 500");
			Assert.True(condition());
		}

		/// <summary>The patient's side: a message published to the session's channel, as the README's command sends it.</summary>
		static void PatientSends(int id, string json) =>
			new HttpClient().PostAsync($"{(global::Backend.Server.Address(App.Backend))}/realtime/publish/consultation_{id}", new StringContent(json)).Result.EnsureSuccessStatusCode();

		/// <summary>
		/// Reads the channel's history from the backend as raw JSON strings, so the assertions can
		/// look for fields as text.
		/// </summary>
		static string[] Channel(int id) => App.State.Realtime.History("consultation_" + id, null, null, 100, true).Select(m => m.Json).ToArray();

		static global::Backend.ConsultationSession Session(int id) => App.State.ConsultationSessions.Single(s => s.Id == id);

		static string File(string name, int size)
		{
			var path = Path.Combine(App.Home, name);
			// The byte cast wraps modulo 256 (i = 40 gives 280, stored as 24). This gives content
			// that always repeats the same way, so an uploaded file can be compared byte for byte.
			// A second call with the same name overwrites the file.
			System.IO.File.WriteAllBytes(path, Enumerable.Range(0, size).Select(i => (byte)(i * 7)).ToArray());
			return path;
		}

		[Fact]
		public void OpeningANewRequestShowsThePatientAndTheHistory()
		{
			// The patient's message is published before the doctor opens the chat, so it can only
			// appear from the channel's history.
			PatientSends(1013, "{\"SenderId\":\"101\",\"SenderDisplayName\":\"Omar Khalil\",\"ChatMessageType\":1,\"MessageText\":\"Which vaccines are due at six months?\"}");
			var d = OpenChat(1013, "doctor2");
			var screen = d.Screen();
			Assert.Contains("Case Brief:\\nVaccination schedule", screen);
			Assert.Contains("btnAcceptCase Button \"Accept\"", screen);
			Assert.Contains("Which vaccines are due at six months?", screen);
			// A request that has not been accepted shows no input toolbar.
			Assert.DoesNotContain("bottom_toolbar", screen);

			// Leaving and reopening the chat must not repeat the brief or the history, which the
			// single-match asserts check.
			App.Run(d, "back", "item list 0");
			screen = d.Screen();
			Assert.Single(Regex.Matches(screen, "Case Brief:"));
			Assert.Single(Regex.Matches(screen, "Which vaccines are due at six months\\?"));
		}

		[Fact]
		public void EndingIsRefusedWhileTheSessionIsOnlyRequested()
		{
			var d = OpenChat(1013, "doctor2");
			d.Run("menu action_end_session");
			Assert.Contains("A consultation can be ended only after it is accepted.", d.Screen());
			// The refusal leaves the server's state unchanged.
			Assert.Equal("SessionRequested", Session(1013).LastState);
		}

		[Fact]
		public void ATextIsSentStoredAndPublishedAndThePatientsTypingAndReplyShow()
		{
			var d = OpenChat(1003);
			App.Run(d, "type chat_edit_text1 Does the knee swell after running?", "tap enter_chat1");
			var room = ChatRoomRepository.GetChatRoom("consultation_1003");
			// The message counts as sent only once its local copy is marked Sent; the channel and
			// the screen are checked after that.
			Until(d, () => ChatMessageRepository.GetChatMessages(room.Id).Any(m => m.MessageText == "Does the knee swell after running?" && m.Status == DeliveryStatusType.Sent));
			Assert.Contains(Channel(1003), m => m.Contains("\"MessageText\":\"Does the knee swell after running?\""));
			Assert.Contains("tvMsgText TextView \"Does the knee swell after running?\"", d.Screen());

			// A typing signal is a message with isTypingIndicatorSignal set, and it shows as
			// typingImage rather than as text.
			PatientSends(1003, "{\"SenderId\":\"103\",\"isTypingIndicatorSignal\":true,\"ShowTypingIndicator\":true}");
			Until(d, () => d.Screen().Contains("typingImage"));
			PatientSends(1003, "{\"SenderId\":\"103\",\"SenderDisplayName\":\"Karim Nasser\",\"ChatMessageType\":1,\"MessageText\":\"Yes, every evening\"}");
			Until(d, () => d.Screen().Contains("tvMsgText TextView \"Yes, every evening\""));
			Assert.Contains("tvSenderDisplayName TextView \"Karim Nasser\"", d.Screen());
		}

		[Fact]
		public void APhotoAVideoAndAVoiceNoteAreUploadedAndShown()
		{
			var d = OpenChat(1006);
			var video = File("walk.mp4", 30000);
			// Run returns the host's output, where the gallery request for images appears.
			Assert.Contains("gallery: pick a file of image/*", d.Run("tap photoButton"));
			d.Run("pick " + File("arm.jpg", 2000));
			App.Run(d, "tap videoButton", "pick " + video);
			// A 500 ms hold is too short for a voice note. The toast may show in the output of any
			// later wait, so each wait's output is added to shown.
			var shown = d.Run("hold emojiButton 500");
			Until(d, () => (shown += d.Run("wait 100")).Contains("toast: The voice note is too short"));
			// A 3 s hold gives a voice note, whose stored duration is checked below as 2 to 4 s.
			d.Run("hold emojiButton 3000");

			// The photo, the video and the voice note each end up as one channel message whose S3
			// field starts with the bucket, a semicolon and a key under consultation_1006/.
			Until(d, () => Channel(1006).Count(m => m.Contains("\"RemoteMediaItemS3Url\":\"ralrolix-media;consultation_1006/")) == 3);
			var objects = App.State.S3.Objects.Where(o => o.Key.Key.StartsWith("consultation_1006/")).ToList();
			// The stored video must match the picked file byte for byte.
			Assert.Equal(System.IO.File.ReadAllBytes(video), objects.Single(o => o.Key.Key.EndsWith(".mp4")).Value.Data);
			Assert.Contains(objects, o => o.Key.Key.EndsWith(".jpg"));
			var voice = ChatMessageRepository.GetChatMessages(ChatRoomRepository.GetChatRoom("consultation_1006").Id).Single(m => m.Type == MessageType.Audio);
			Assert.InRange(voice.MediaDurationInSeconds, 2, 4);
			var screen = d.Screen();
			Assert.Equal(2, Regex.Matches(screen, "imgViewItemMedia ImageView").Count);
			Assert.Contains("mediaItemAudioBarContainer", screen);

			// The photo's local path is taken from the screen and must exist on disk; the first
			// list item then opens a viewer showing that same file.
			var photo = Regex.Match(screen, "imgViewItemMedia ImageView image=\"([^\"]+\\.jpg)\"").Groups[1].Value;
			Assert.True(System.IO.File.Exists(photo), screen);
			d.Run("item chat_list_view 0");
			Assert.Contains($"imgViewPhoto ImageView image=\"{photo}\"", d.Screen());
		}

		[Fact]
		public void AFailedUploadOffersItsRetry()
		{
			var d = OpenChat(1005);
			// The bucket name is static, so it is put back in finally; otherwise a failed
			// assertion would leave every later upload failing too.
			AmazonS3Helper.BucketName = "no-such-bucket";
			try
			{
				App.Run(d, "tap photoButton", "pick " + File("rash.jpg", 1000));
				Until(d, () => d.Screen().Contains("The file could not be uploaded."));
			}
			finally
			{
				AmazonS3Helper.BucketName = "ralrolix-media";
			}
			// The first dialog button closes the failure message and leaves the retry button on
			// the message.
			d.Run("dialog 0");
			Assert.Contains("imgViewFailedActionButton", d.Screen());
			d.Run("tap imgViewFailedActionButton");
			Assert.Contains("Upload it again?", d.Screen());
			// Confirming the retry uploads again, now to the restored bucket, so a media message
			// of type 2 reaches the channel.
			d.Run("dialog 0");
			Until(d, () => Channel(1005).Any(m => m.Contains("\"ChatMessageType\":2")));
			Assert.Contains(App.State.S3.Objects.Keys, k => k.Key.StartsWith("consultation_1005/IMG_"));
			// The retry button goes away once the upload succeeds.
			Until(d, () => !d.Screen().Contains("imgViewFailedActionButton"));
		}

		[Fact]
		public void AcceptingAndRejectingANewRequestReachTheServerAndTheChannel()
		{
			var d = OpenChat(1002);
			d.Run("tap btnRejectCase");
			// Eight copies of a 38-character sentence make 304 characters, more than the 255 the
			// backend keeps, so the cut shows in the stored reason.
			var reason = string.Concat(Enumerable.Repeat("Please see a paediatrician in person. ", 8));
			App.Run(d, "type 1 " + reason, "dialog 0");
			Until(d, () => Session(1002).LastState == "SessionRejected");
			Assert.Equal(reason.Substring(0, 255), Session(1002).RejectionReason);
			// Rejecting does not set the session's review.
			Assert.Null(Session(1002).Review);
			Assert.Contains(Channel(1002), m => m.Contains("\"MessageText\":\"SessionRejected\""));
			Until(d, () => d.TopActivity.GetType().Name == "HomeTabBarActivity");
			var list = d.Screen();
			Assert.DoesNotContain("\"Consultation #1002\"", list);
			// After the rejection, the badge on tab 1 counts one request left, consultation 1001,
			// which is accepted next.
			Assert.Contains("tab_badge TextView \"1\"", list.Substring(list.IndexOf("tab 1 ")));

			d = OpenChat(1001);
			Assert.Contains("Accept this consultation?", d.Run("tap btnAcceptCase") + d.Screen());
			d.Run("dialog 0");
			Until(d, () => d.Screen().Contains("bottom_toolbar"));
			Assert.Equal("SessionAccepted", Session(1001).LastState);
			// The patient (101) gets a notification for entity 1001, whose text is the backend's
			// Arabic message.
			Assert.Contains(App.State.Notifications, n => n.ReceiverId == 101 && n.EntityId == "1001" && n.Message.Contains("قام بقبول"));
			// The new state also goes to the channel as a type-7 message carrying SessionAccepted
			// as its text.
			Assert.Contains(Channel(1001), m => m.Contains("\"ChatMessageType\":7") && m.Contains("\"MessageText\":\"SessionAccepted\""));
			Assert.Contains("You accepted the consultation.", d.Screen());
			d.Run("back");
			list = d.Screen();
			Assert.DoesNotContain("\"Consultation #1001\"", list);
			// With no request left, the badge is cleared.
			Assert.Null(HomeTests.Badge(list, 1));
		}

		[Fact]
		public void EndingFromTheMenuIsRefusedWhenEndedAndOtherwiseLeadsToTheClassification()
		{
			var d = OpenChat(1012);
			d.Run("menu action_end_session");
			// Consultation 1012 has already ended, so the menu only tells so.
			Assert.Contains("This consultation has already ended.", d.Screen());

			d = OpenChat(1007);
			Assert.Contains("End this consultation?", d.Run("menu action_end_session") + d.Screen());
			d.Run("dialog 0");
			Until(d, () => d.TopActivity.GetType().Name == "MedicalClassificationActivity");
			// Confirming the end sets SessionEndedByDoctor on the server and opens the
			// classification screen.
			Assert.Equal("SessionEndedByDoctor", Session(1007).LastState);
			d.Run("tap btnSubmitMedicalClassification");
			// Submitting with nothing chosen is refused; "dialog 0" below closes that message
			// before choosing.
			Assert.Contains("Choose the primary classification.", d.Screen());
			App.Run(d, "dialog 0", "item spinnerPrimaryClassification 1", "item spinnerSecondaryClassification 1", "tap btnSubmitMedicalClassification", "dialog 0");
			Until(d, () => d.TopActivity.GetType().Name == "ConsultationChatActivity");
			// Item 1 of each spinner gives primary 1 and secondary 11 on the server.
			Assert.Equal((1, 11), (Session(1007).PrimaryClassificationId, Session(1007).SecondaryClassificationId));
			var screen = d.Screen();
			Assert.Contains("The classification was sent.", screen);
			Assert.Contains("tvSystemMsg TextView \"Asthma\"", screen);
		}

		[Fact]
		public void AStateReachedWhileTheChatWasClosedIsToldWhenItOpensAgain()
		{
			var d = OpenChat(1006);
			d.Run("back");
			// The state changes on the server while the chat is closed, under the same lock the
			// constructor and Dispose take.
			lock (App.State)
				Session(1006).LastState = "SessionEndedByUser";
			App.OpenFromList(d, 1006);
			// Reopening the chat finds the patient's end and goes straight to classification;
			// cancelling it leaves the system message in the chat.
			Assert.StartsWith("activity MedicalClassificationActivity", d.Screen());
			d.Run("tap btnCancelMedicalClassification");
			Assert.Contains("tvSystemMsg TextView \"The patient ended the consultation.\"", d.Screen());
		}

		[Fact]
		public void WhenTheTimerEndedTheDoctorExtendsForFree()
		{
			var d = OpenChat(1004);
			Assert.Contains("btnImDone Button \"I'm done\"", d.Screen());
			d.Run("tap btnExtendForFree");
			d.Run("dialog 0");
			Until(d, () => d.Screen().Contains("bottom_toolbar"));
			Assert.Equal("SessionExtendedForFreeByDoctorRequest", Session(1004).LastState);
			Assert.Contains("You extended the consultation for free.", d.Screen());
			// After the extension the input toolbar is back and the extend button is gone.
			Assert.DoesNotContain("btnExtendForFree", d.Screen());
		}

		[Fact]
		public void ComplaintAndReportAbuseOpenTheFeedbackFormAndTheSurveyItsPage()
		{
			var d = OpenChat(1003);
			d.Run("menu action_complaint");
			Assert.StartsWith("activity FeedbackFormActivity \"Complaint\"", d.Screen());
			// The feedback form receives the consultation and the feedback type as JSON in its
			// ViewModel extra.
			Assert.Contains("\"ConsultationId\":1003", d.TopActivity.Intent.GetStringExtra("ViewModel"));
			Assert.Contains("\"FeedbackType\":\"Complaint\"", d.TopActivity.Intent.GetStringExtra("ViewModel"));
			App.Run(d, "back", "menu action_abuse");
			Assert.StartsWith("activity FeedbackFormActivity \"Report abuse\"", d.Screen());
			Assert.Contains("\"FeedbackType\":\"ReportAbuse\"", d.TopActivity.Intent.GetStringExtra("ViewModel"));
			d.Run("back");
			// The survey is not an activity of the app: the menu sends a VIEW intent, which shows
			// in the host's output.
			Assert.Contains("intent: android.intent.action.VIEW https://survey.example/", d.Run("menu action_satisfaction_survey"));
		}

		/// <summary>Synchronous on purpose: an async test leaves the next ones on a thread outside the pool, where every host command waits for the pool's quiet.</summary>
		[Fact]
		public void SessionStatesKeepTheirHistoryAndUnknownOnesAreRefused()
		{
			// Every call is waited for with GetAwaiter().GetResult(), and so is each ThrowsAsync;
			// an assertion left unwaited would never fail.
			BLL.Login("DoctorApp", "doctor1", "Passw0rd!").GetAwaiter().GetResult();
			// An unknown state name is refused by the service.
			Assert.ThrowsAsync<ServiceStack.WebServiceException>(() => BLL.UpdateConsultationState(1011, "Finished", 100)).GetAwaiter().GetResult();
			BLL.UpdateConsultationState(1011, "SessionEndedBySystem", 100).GetAwaiter().GetResult();
			var state = BLL.GetConsultationLastState(1011).GetAwaiter().GetResult().Result;
			Assert.Equal("SessionEndedBySystem", state.LastState);
			// The new state pushes the seeded one, SessionEndedByUser, to the end of the history;
			// Dispose puts it back afterwards.
			Assert.Equal("SessionEndedByUser", state.PreviousStates.Last().LastState);
			var classification = new RalroLix.Backend.Service.ServiceModel.SubmitConsultationClassification { Id = 1011, PrimaryClassificationId = 1, SecondaryClassificationId = 21 };
			// The service refuses a classification with this pair of ids for consultation 1011.
			Assert.ThrowsAsync<ServiceStack.WebServiceException>(() => BLL.SubmitConsultationClassification(classification)).GetAwaiter().GetResult();
		}
	}
}
