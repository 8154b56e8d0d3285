/*
 * Checks client-side rules that need no screen: the local chat message store, the signed-in user's
 * facts, the mapping between consultation states and the server's state names, and age counting.
 * Each test calls the static helpers directly and compares their results with fixed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Droid.Core;
using RalroLix.Mobile.Foundation;
using ServiceStack;
using Xunit;

namespace RalroLix.Tests
{
	public class CoreRulesTests
	{
		/// <summary>
		/// Reading App.Home runs App's static initialisation before the first test here; the value
		/// itself is thrown away.
		/// </summary>
		static CoreRulesTests() => _ = App.Home;

		[Fact]
		public void ChatStorageSavesAndReadsBackTheMessagesOfOneRoom()
		{
			// A random room id keeps this test's rows apart from rows that earlier runs left in
			// the same store, since the second message is never deleted.
			int room = new Random().Next(100000, 900000);
			var first = new ChatMessage { ChatRoomId = room, MessageText = "hello", SenderId = "7", Type = MessageType.Text };
			ChatMessageRepository.SaveChatMessage(first);
			ChatMessageRepository.SaveChatMessage(new ChatMessage { ChatRoomId = room, MessageText = "second" });
			// A message in the next room must not show up in the room's list below.
			ChatMessageRepository.SaveChatMessage(new ChatMessage { ChatRoomId = room + 1, MessageText = "other room" });

			// Saving a new message is expected to give it a non-zero Id, which the later edit and
			// delete depend on.
			Assert.NotEqual(0, first.Id);
			Assert.Equal(new[] { "hello", "second" }, ChatMessageRepository.GetChatMessages(room).Select(m => m.MessageText));

			// Saving an object that already has an Id must update that row and not add a new one,
			// otherwise an extra row would remain after the delete below.
			first.MessageText = "edited";
			ChatMessageRepository.SaveChatMessage(first);
			Assert.Equal("edited", ChatMessageRepository.GetChatMessage(first.Id).MessageText);

			ChatMessageRepository.DeleteChatMessage(first.Id);
			Assert.Equal(new[] { "second" }, ChatMessageRepository.GetChatMessages(room).Select(m => m.MessageText));
		}

		[Fact]
		public void CurrentUserReadsItsFactsBackFromWhatInitStored()
		{
			// Born 34 years ago tomorrow, so the birthday is still one day away and the age is 33.
			var born = DateTime.Today.AddYears(-34).AddDays(1);
			CurrentUser.Init(new Dictionary<string, string> { { "UserAuthId", "42" }, { "UserName", "doctor1" }, { "isContactCenterAgent", "1" } });
			CurrentUser.DOB = born;

			Assert.Equal(42, CurrentUser.UserId);
			Assert.Equal("doctor1", CurrentUser.UserName);
			Assert.True(CurrentUser.isContactCenterAgent);
			// Keys that Init was not given read back as defaults: false for the online flag and an
			// empty string for the mobile number.
			Assert.False(CurrentUser.isContactCenterAgentOnline);
			Assert.Equal("33 Years", CurrentUser.Age_en);
			Assert.Equal("", CurrentUser.MobileNo);
		}

		[Fact]
		public void ConsultationStatesGiveTheServersStateNames()
		{
			Assert.Equal("SessionRequested", ConsultationState.SessionRequested.ToFriendlyString());
			Assert.Equal("SessionEndedByUser", ConsultationState.EndedByUser.ToFriendlyString());
			Assert.Equal("SessionEndedByDoctor", ConsultationState.EndedByDoctor.ToFriendlyString());
			Assert.Equal("SessionExtendedForFreeByDoctorRequest", ConsultationState.ExtendedForFree.ToFriendlyString());
			// ToEnum turns a state name back into the member.
			Assert.Equal(ConsultationState.SessionAccepted, "SessionAccepted".ToEnum<ConsultationState>());
		}

		[Fact]
		public void AgeCountsOnlyBirthdaysAlreadyPassed()
		{
			// Exactly 30 years ago gives 30; one day later the 30th birthday has not yet come, so
			// the age is 29.
			Assert.Equal("30", DateTime.Today.AddYears(-30).GetAge());
			Assert.Equal("29", DateTime.Today.AddYears(-30).AddDays(1).GetAge());
		}
	}
}
