/*
 * Exercises the shared foundation helpers against the in-process backend in App.State: realtime
 * publish, subscribe and history through PubnubHelper, the RealTimeDispatcher that sorts incoming
 * messages by kind, Twilio client id strings, the config key store, enum mappings, media helpers
 * on the emulated Android device, and price formatting. The realtime tests share Until, which
 * keeps resending until a completion source is set, because a subscriber only hears messages
 * published after it has connected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DroidDevice;
using Newtonsoft.Json;
using RalroLix.Backend.Service.ServiceModel.Types;
using RalroLix.Droid.Core;
using RalroLix.Mobile.Foundation;
using RalroLix.Mobile.Foundation.Twilio;
using Xunit;

namespace RalroLix.Tests
{
	public class FoundationTests
	{
		/// <summary>
		/// Forces App's static setup before any test in this class.
		/// </summary>
		static FoundationTests() => _ = App.Home;

		/// <summary>Repeats send until done completes: a subscription hears only what is published after it connects.</summary>
		static async Task Until(Task done, Func<Task> send)
		{
			// At most 50 rounds of up to 200 ms each, so a delivery that never comes fails after
			// roughly ten seconds instead of hanging.
			for (var i = 0; i < 50 && !done.IsCompleted; i++)
			{
				await send();
				// Waits for whichever finishes first, so a delivery ends the round and the loop
				// early.
				await Task.WhenAny(done, Task.Delay(200));
			}
			// Fails the test when every round passed without the task completing.
			Assert.True(done.IsCompleted);
		}

		[Fact]
		public async Task PubnubHelperPublishesSubscribesAndReadsHistory()
		{
			// A new channel name on each run keeps history and subscribers from other runs out of
			// this test.
			var channel = "foundation_" + Guid.NewGuid().ToString("N");
			var heard = new TaskCompletionSource<object>();
			// The task Subscribe returns is awaited only after delivery; the callback completes
			// heard with the first message it gets.
			var subscribed = PubnubHelper.Subscribe(channel, message => heard.TrySetResult(message));
			await Until(heard.Task, async () => Assert.True(await PubnubHelper.Publish(channel, new { text = "hello" })));
			Assert.True(await subscribed);
			// The delivered message is expected to be a list whose third element is the channel
			// name.
			Assert.Equal(channel, ((List<object>)heard.Task.Result)[2]);

			App.State.Realtime.Publish(channel, "{\"text\":\"kept\"}", true);
			var called = false;
			// FetchPubNubHistoryAsync is expected to report success and to run its callback.
			Assert.True(await PubnubHelper.FetchPubNubHistoryAsync(channel, () => called = true));
			Assert.True(called);
			// The history read back holds only the entry published directly on the backend, not
			// the messages sent through PubnubHelper.Publish above.
			Assert.Equal(new[] { "{\"text\":\"kept\"}" }, App.State.Realtime.History(channel, null, null, 100, false).Select(m => m.Json));

			var failed = false;
			// An empty channel name makes Publish return false and call its failure callback,
			// never the success one.
			Assert.False(await PubnubHelper.Publish("", new { text = "nowhere" }, () => Assert.Fail("success reported"), () => failed = true));
			Assert.True(failed);
		}

		[Fact]
		public async Task RealTimeDispatcherTellsEventsFromChatMessages()
		{
			// A random user id gives this run a private events channel.
			var channel = PubnubHelper.GetUserRealTimeEventsChannelName(new Random().Next(100000, 999999));
			var events = new TaskCompletionSource<RealTimeEventDto>();
			var chats = new TaskCompletionSource<ChatMessageDto>();
			// TrySetResult lets the repeated resends deliver again without throwing once a source
			// is already set.
			RealTimeDispatcher.RealTimeMessageReceived += (sender, e) => events.TrySetResult(e.Message);
			RealTimeDispatcher.ChatMessagesReceived += (sender, e) => chats.TrySetResult(e.Messages.Single());
			RealTimeDispatcher.StartListening(new[] { channel });

			// Both messages are resent each round until both sources are set; the dispatcher must
			// route the event DTO to RealTimeMessageReceived and the chat DTO to
			// ChatMessagesReceived.
			await Until(Task.WhenAll(events.Task, chats.Task), () =>
			{
				App.State.Realtime.Publish(channel, JsonConvert.SerializeObject(new RealTimeEventDto { EventType = RealTimeEventType.ConsultStateChanged, Data = "{\"ConsultationId\":5}" }), true);
				App.State.Realtime.Publish(channel, JsonConvert.SerializeObject(new ChatMessageDto { SenderId = "12", MessageText = "Good morning" }), true);
				return Task.CompletedTask;
			});
			Assert.Equal(RealTimeEventType.ConsultStateChanged, events.Task.Result.EventType);
			Assert.Equal("Good morning", chats.Task.Result.MessageText);
		}

		[Fact]
		public void TwilioClientIdsAreBuiltAndParsedOnlyWhereTheMarkersAre()
		{
			// The expected id is a fixed prefix, the name lowercased without the dot and the
			// space, the IDSEPARATOR marker, then the user id.
			var clientId = TwilioUtilities.GetTwilioClientId("Dr. Ann", 7, true);
			Assert.Equal("client:caasmohdrannIDSEPARATOR7", clientId);
			Assert.Equal("7", TwilioUtilities.GetUserIdFromTwilioClientId(TwilioUtilities.NormalizeClientId(clientId)));

			// A call status carries the user id after IDSEPARATOR and the consult id after
			// CONSULTID, ending at CALLSID.
			const string status = "client:caasmohannIDSEPARATOR7CONSULTID42CALLSIDCA01";
			Assert.Equal("7", TwilioUtilities.GetUserIdFromTwilioCallStatus(status));
			Assert.Equal("42", TwilioUtilities.GetConsultIdFromTwilioCallStatus(status));
			// When a marker is missing, the getter returns an empty string rather than a partial
			// value.
			Assert.Equal("", TwilioUtilities.GetUserIdFromTwilioCallStatus("client:caasmohann7CONSULTID42CALLSIDCA01"));
			Assert.Equal("", TwilioUtilities.GetConsultIdFromTwilioCallStatus("client:caasmohannIDSEPARATOR7CALLSIDCA01"));

			// Init takes a map from client id to worker sid; GetWorkerSid rebuilds the client id
			// from name and user id to look it up, and WorkerSidToClientId holds the reverse map.
			TwilioUtilities.Init(new Dictionary<string, string> { { "caasmohannIDSEPARATOR7", "WK01" } });
			Assert.Equal("WK01", TwilioUtilities.GetWorkerSid("Ann", 7));
			Assert.Equal("caasmohannIDSEPARATOR7", TwilioUtilities.WorkerSidToClientId["WK01"]);
		}

		[Fact]
		public void AConfigKeyAddedAgainTakesTheNewValue()
		{
			var key = "key-" + Guid.NewGuid().ToString("N");
			ConfigRepository.AddConfigKey(key, "one");
			Assert.Equal("one", ConfigRepository.GetConfigString(key));

			// Adding a key that already exists replaces its value.
			ConfigRepository.AddConfigKey(key, "two");
			Assert.Equal("two", ConfigRepository.GetConfigString(key));
			// GetKeyValue may give null, in which case the id falls back to 0; after the delete
			// the key reads as an empty string.
			ConfigRepository.DeleteConfig(ConfigRepository.GetKeyValue(key)?.Id ?? 0);
			Assert.Equal("", ConfigRepository.GetConfigString(key));
		}

		[Fact]
		public void EnumsMapToTheirNamesakesAndStatusesToLabels()
		{
			// Every section type must map to the DTO member of the same name.
			foreach (DoctorProfileSectionTypes section in Enum.GetValues(typeof(DoctorProfileSectionTypes)))
				Assert.Equal(section.ToString(), section.ToDto().ToString());
			Assert.Equal(EditModeDto.Edit, EditMode.Edit.ToDto());
			Assert.Equal(EditModeDto.New, EditMode.New.ToDto());

			Assert.Equal("Read", DeliveryStatusType.Read.ToFriendlyString());
			// Both failure kinds share the one Error label.
			Assert.Equal("Error", DeliveryStatusType.Failed.ToFriendlyString());
			Assert.Equal("Error", DeliveryStatusType.UploadFailed.ToFriendlyString());
		}

		[Fact]
		public void BitmapsAreStoredAsPicturesAndVideosOpenInAPlayer()
		{
			// App.Boot returns the emulated device, whose Screen text also lists the intents that
			// were started.
			var device = App.Boot();
			// A 4 by 4 ARGB bitmap is enough for the helper to write a file and return its path.
			var path = MediaHelpers.GetImagePathFromBitmap(Device.Application, Android.Graphics.Bitmap.CreateBitmap(4, 4, Android.Graphics.Bitmap.Config.Argb8888));
			Assert.True(System.IO.File.Exists(path));

			// PlayVideo runs on the UI loop; afterwards the screen lists a VIEW intent for the
			// given URL.
			UiLoop.Send(() => MediaHelpers.PlayVideo(Device.Application, "file:///sdcard/intro.mp4"));
			Assert.Contains("intent: android.intent.action.VIEW file:///sdcard/intro.mp4", device.Screen());
		}

		[Fact]
		public void PricesInRiyalsAndPercentagesFollowTheAppLanguage()
		{
			// Tests that switch language restore English, so these expect the English forms: the
			// SAR suffix, 0.15 shown as 15%, and the bare number for the symbol variant.
			Assert.Equal("12.5 SAR", PriceFormatter.GetPriceInSARButRespectAppLanguage(12.5f));
			Assert.Equal("15%", PriceFormatter.FormatPercentageRespectAppLanguage(0.15f));
			Assert.Equal("12.5", PriceFormatter.GetPriceWithSymbolInCurrentAppLanguage(12.5f));
		}
	}
}
