/*
 * Drives the signed-in doctor's home screen through the text device: switching tabs, the
 * consultation list with its three segments, pull to refresh, the notifications tab, and the rules
 * that decide which consultations need the doctor's action. Expected rows are computed from
 * App.State, the in-process backend data, under a lock on it, so the tests follow the seed data
 * instead of hard-coding lists. Badge and Rows read the text that the device prints for its
 * screen, one view per line.
 */
using System;
using System.Linq;
using AndroidHost;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using RalroLix.DoctorApp.Droid;
using ServiceStack;
using Xunit;

namespace RalroLix.Tests
{
	public class HomeTests
	{
		/// <summary>The number on tab N's badge, or null when it shows none.</summary>
		internal static string Badge(string screen, int tab)
		{
			// Takes the lines after the line starting "tab N " up to the next tab line, then
			// returns the text between the first pair of quotes on a tab_badge line among them;
			// for a line tab_badge with "3" under tab 1, Badge gives "3".
			var lines = screen.Split('\n').Select(l => l.Trim()).SkipWhile(l => !l.StartsWith($"tab {tab} ")).Skip(1).TakeWhile(l => !l.StartsWith("tab "));
			return lines.FirstOrDefault(l => l.StartsWith("tab_badge "))?.Split('"')[1];
		}

		/// <summary>
		/// Matching the id followed by a space keeps txt_session from also matching a longer id
		/// that starts with the same text.
		/// </summary>
		static string[] Rows(string screen, string id) => screen.Split('\n').Where(l => l.Trim().StartsWith(id + " ")).Select(l => l.Trim()).ToArray();

		[Fact]
		public void TabsSwitchThePages()
		{
			var d = App.SignedIn();
			var screen = d.Screen();
			// Pages are counted from zero, so the first of four pages is page 0, the Settings tab.
			Assert.Contains("page 0 of 4", screen);
			Assert.Contains("tab 0 \"Settings\" [selected]", screen);

			screen = d.Run("tab 2") + d.Screen();
			Assert.Contains("page 2 of 4", screen);
			Assert.Contains("tab 2 \"Notifications\" [selected]", screen);
			Assert.Contains("Omar Khalil requested a consultation", screen);

			screen = d.Run("tab 1") + d.Screen();
			Assert.Contains("page 1 of 4", screen);
			Assert.Contains("segment_waiting_confirmation RadioButton \"New\" [x]", screen);
		}

		/// <summary>The rows a segment must show: the doctor's sessions in the states it stands for, newest first.</summary>
		static string[] Expected(params ConsultationState[] states)
		{
			// The lock keeps the read consistent while other code may be changing the same list;
			// rows are for doctor 1, the signed-in account, whose LastState equals the friendly
			// name of any given state, newest Created first, written as the list prints a row.
			lock (App.State)
				return App.State.ConsultationSessions.Where(s => s.DoctorId == 1 && states.Any(x => x.ToFriendlyString() == s.LastState))
					.OrderByDescending(s => s.Created).Select(s => $"txt_session TextView \"Consultation #{s.Id}\"").ToArray();
		}

		[Fact]
		public void TheListShowsTheDoctorsSessionsOfEachSegmentAndOpensOne()
		{
			var d = App.SignedIn();
			d.Run("tab 1");
			var screen = d.Screen();
			var requested = Expected(ConsultationState.SessionRequested);
			// Guards against seed data with no requested sessions, which would let the comparisons
			// below pass without checking anything.
			Assert.NotEmpty(requested);
			Assert.Equal(requested, Rows(screen, "txt_session"));
			Assert.Contains("txt_customer_extra_details TextView \"Jordan | Irbid | Male | 36 years\"", screen);
			// Every requested row carries the New state badge, and each row has one action button.
			Assert.All(Rows(screen, "Button_State"), r => Assert.Contains("\"New\"", r));
			Assert.Equal(requested.Length, Rows(screen, "Button_Action").Length);
			// The badge on tab 1 counts the requested sessions.
			Assert.Equal(requested.Length.ToString(), Badge(screen, 1));

			d.Run("tap segment_accepted");
			screen = d.Screen();
			// The accepted segment covers the accepted state, the ended timer and all of the
			// extended states.
			Assert.Equal(Expected(ConsultationState.SessionAccepted, ConsultationState.SessionTimerEnded, ConsultationState.SessionExtendedForTokenByDoctorRequest,
				ConsultationState.SessionExtendedForFreeByDoctorRequest, ConsultationState.SessionExtendedForTokenByUserRequest, ConsultationState.SessionExtendedByUserFollowUpRequest), Rows(screen, "txt_session"));
			Assert.Contains("Button_Followup Button \"Follow-up\"", screen);

			// Opening the first row starts the chat activity with the session as JSON in the
			// ViewModel extra; its ConsultationId must equal the number in the row text, for
			// example 1001 from "Consultation #1001" split at # with the quote trimmed.
			d.Run("item list 0");
			Assert.Equal("ConsultationChatActivity", d.TopActivity.GetType().Name);
			Assert.Equal(Rows(screen, "txt_session")[0].Split('#')[1].TrimEnd('"'), d.TopActivity.Intent.GetStringExtra("ViewModel").FromJson<ConsultationSessionDto>().ConsultationId.ToString());
			d.Run("back");

			d.Run("tap segment_closed");
			screen = d.Screen();
			// The closed segment covers the rejected state and every kind of ending.
			Assert.Equal(Expected(ConsultationState.SessionRejected, ConsultationState.SessionEndedByDoctor, ConsultationState.SessionEndedByUser, ConsultationState.SessionEndedBySystem), Rows(screen, "txt_session"));
			Assert.Contains("Button_State Button \"Closed by system\"", screen);
			// Only requested sessions count, and a load with none leaves the badge as it was.
			Assert.Equal(requested.Length.ToString(), Badge(screen, 1));
		}

		[Fact]
		public void APullReloadsTheList()
		{
			var d = App.SignedIn();
			d.Run("tab 1");
			var requested = Expected(ConsultationState.SessionRequested).Length;
			// Created now makes this the newest session, so after the pull it must be the first
			// row; its requested state raises the badge by one.
			var session = new global::Backend.ConsultationSession { Id = 1099, DoctorId = 1, CustomerId = 103, ChannelName = "consultation_1099", Created = DateTime.UtcNow, LastState = "SessionRequested" };
			lock (App.State)
				App.State.ConsultationSessions.Add(session);
			// finally removes the added session so that later tests see the seed data again.
			try
			{
				d.Run("pull store_house_ptr_frame");
				var screen = d.Screen();
				Assert.Equal("txt_session TextView \"Consultation #1099\"", Rows(screen, "txt_session")[0]);
				Assert.Equal((requested + 1).ToString(), Badge(screen, 1));

				// A session whose customer is unknown makes the server fail: the alert shows the error.
				session.CustomerId = 999;
				// The session object itself is in the backend's list, so changing CustomerId here
				// changes what the next pull loads.
				Assert.Contains("Error", d.Run("pull store_house_ptr_frame"));
			}
			finally
			{
				lock (App.State)
					App.State.ConsultationSessions.Remove(session);
			}
		}

		[Fact]
		public void TappingANotificationMarksItReadAndOpensItsConsultation()
		{
			var d = App.SignedIn();
			d.Run("tab 2");
			var screen = d.Screen();
			// The unread notifications for receiver 1 are counted on the backend before any tap.
			var unread = App.State.Notifications.Where(n => n.ReceiverId == 1 && n.Read == 0).ToList();
			Assert.Equal(unread.Count, Rows(screen, "imgViewIcon").Length);
			Assert.Equal(unread.Count.ToString(), Badge(screen, 2));
			try
			{
				// Finds the index of the row with the matching text and taps that item.
				d.Run("item list " + Rows(screen, "tvNotificationText").ToList().FindIndex(r => r.Contains("Omar Khalil extended his consultation")));
				// Opening one notification marks all of the doctor's notifications read, while
				// notification 4, which belongs to another receiver, stays unread.
				Assert.All(App.State.Notifications.Where(n => n.ReceiverId == 1), n => Assert.Equal(1, n.Read));
				Assert.Equal(0, App.State.Notifications.Single(n => n.Id == 4).Read);
				// The tapped notification opens consultation 1007.
				Assert.Equal(1007, d.TopActivity.Intent.GetStringExtra("ViewModel").FromJson<ConsultationSessionDto>().ConsultationId);

				d.Run("back");
				screen = d.Screen();
				// Back on the list, no unread icon remains and the badge is gone, so Badge gives
				// null.
				Assert.Empty(Rows(screen, "imgViewIcon"));
				Assert.Null(Badge(screen, 2));
			}
			finally
			{
				// Restores the read flag only on the notifications that were unread before, so
				// later tests see the same count.
				lock (App.State)
					unread.ForEach(n => n.Read = 0);
			}
		}

		[Fact]
		public void ActionIsRequiredOnRequestsPendingResponsesAndExpiriesNeverExtended()
		{
			// App.Boot runs before the fragment is created directly, without attaching it to any
			// screen.
			App.Boot();
			var list = new ClinicHomeListFragment();
			// An expired session needs action, and its badge reads Open, only when the second
			// argument is false; with true it needs none and its badge reads Closed.
			Assert.True(list.isActionRequiredByAppUser(ConsultationState.SessionRequested, false));
			Assert.True(list.isActionRequiredByAppUser(ConsultationState.AppUserResponseRequested, false));
			Assert.True(list.isActionRequiredByAppUser(ConsultationState.DoctorResponseRequested, true));
			Assert.True(list.isActionRequiredByAppUser(ConsultationState.SessionExpired, false));
			Assert.False(list.isActionRequiredByAppUser(ConsultationState.SessionExpired, true));
			Assert.False(list.isActionRequiredByAppUser(ConsultationState.Accepted, false));

			Assert.Equal("Open", list.GetConsultBadge(ConsultationState.SessionExpired, false).StateTitle);
			Assert.Equal("Closed", list.GetConsultBadge(ConsultationState.SessionExpired, true).StateTitle);
			Assert.Equal("New", list.GetConsultBadge(ConsultationState.SessionRequested, false).StateTitle);
		}
	}
}
