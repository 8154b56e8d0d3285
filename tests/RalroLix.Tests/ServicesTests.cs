/*
 * Drives the app's client code against the local backend that App starts, and reads or changes
 * that backend's State directly to set up cases and check results. The tests cover push
 * registration with SNS, the PaymentBLL calls, ZenvoRio's chatbot input toolbar, and the Valrolio
 * chatbot client. All tests share one backend State, so the payment tests each use their own user
 * id (9001 to 9006) to keep their records apart. The chatbot tests sign in through ChatbotLogin,
 * which leaves its tokens in CurrentUser for later refreshes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Amazon.SimpleNotificationService.Model;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.PaymentGateway;
using RalroLix.Backend.Service.ServiceModel.Types.Valrolio;
using RalroLix.Droid.Core;
using DroidDevice;
using ServiceStack;
using Xunit;
using ZenvoRio.Chatbot;

namespace RalroLix.Tests
{
	/// <summary>ZenvoRio's chat screen in chatbot mode, keeping what its input toolbar hands the delegate.</summary>
	public class ChatbotInputActivity : ZenvoRio.ChatBaseActivity, IChatBotInputToolbarDelegate
	{
		/// <summary>
		/// Each ChatbotInputItemSelected call appends the list it was handed, so a test reads
		/// Last() for the answer from the most recent tap.
		/// </summary>
		public readonly List<List<IChatbotInputType>> Answers = new List<List<IChatbotInputType>>();

		/// <summary>
		/// The delegate is assigned only after base.OnCreate returns, so only answers given after
		/// the screen is created are recorded.
		/// </summary>
		protected override void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			ChatMode = ChatMode.Chatbot;
			base.OnCreate(savedInstanceState);
			ChatbotInputToolBarDelegate = this;
		}

		/// <summary>
		/// Searches BottomToolbar's tree for its one ChatbotInputBaseView, then that view's tree
		/// for its one view of type T. Single throws if either is missing or repeated, so the
		/// current toolbar mode must show exactly one such input.
		/// </summary>
		public T Input<T>() where T : Android.Views.View => Views(Views(BottomToolbar).OfType<ChatbotInputBaseView>().Single()).OfType<T>().Single();

		/// <summary>
		/// Walks the tree depth-first with each view before its children: a group holding A (which
		/// holds C) and then B gives group, A, C, B.
		/// </summary>
		static IEnumerable<Android.Views.View> Views(Android.Views.View view) =>
			new[] { view }.Concat(view is Android.Views.ViewGroup group ? Enumerable.Range(0, group.ChildCount).SelectMany(i => Views(group.GetChildAt(i))) : Enumerable.Empty<Android.Views.View>());

		public Task ChatbotInputControlViewRendered(Android.Widget.LinearLayout toolbar, float modalHeight, bool trimExcessHeight) => Task.CompletedTask;

		public Task ChatbotInputItemSelected(Android.Widget.LinearLayout toolbar, List<IChatbotInputType> input, Android.Views.View sender)
		{
			Answers.Add(input);
			return Task.CompletedTask;
		}
	}

	public class ServicesTests
	{
		/// <summary>
		/// Reading App.Home runs App's static constructor before any test, which starts the backend
		/// and sets the services-address variable before any BLL call.
		/// </summary>
		static ServicesTests() => _ = App.Home;

		/// <summary>
		/// The platform-application ARN given to RegisterTokenWithSNS; appending "X" gives one the
		/// backend rejects with NotFoundException.
		/// </summary>
		const string PlatformApp = "arn:aws:sns:eu-west-1:000000000000:app/GCM/YOUR_PLATFORM_APPLICATION";

		[Fact]
		public void PushRegistrationRunsAtTheStartAndRequestsAfterSignInCarryIt()
		{
			var device = App.Boot();
			// Finds the backend endpoint for the token the app stored under DeviceToken; it gives
			// null until registration has reached the backend.
			Func<global::Backend.Sns.Endpoint> endpoint = () => App.State.Sns.Endpoints.FirstOrDefault(e => e.Token == AppPreferencesHelper.Get("DeviceToken"));
			// The endpoint's ARN is kept before its topics are subscribed: wait for both.
			Func<int> subscriptions = () => App.State.Sns.Subscriptions.Count(s => s.Endpoint == endpoint().Arn);
			// Polls up to 100 times, 50 ms apart (about 5 seconds), until the endpoint exists, the
			// app has stored its ARN, and both topic subscriptions are made.
			for (var i = 0; i < 100 && (endpoint() == null || AppPreferencesHelper.Get("SNSEndPointArn") != endpoint().Arn || subscriptions() < 2); i++)
				System.Threading.Thread.Sleep(50);
			Assert.Equal(2, subscriptions());

			App.SignIn(device, "doctor2");
			Assert.StartsWith("activity HomeTabBarActivity", device.Screen());
			var account = App.State.Accounts.Single(a => a.UserName == "doctor2");
			// Signing in must send the device's token and endpoint ARN, and the backend account
			// keeps them.
			Assert.Equal((endpoint().Token, endpoint().Arn), (account.DeviceToken, account.SNSEndPointArn));
		}

		[Fact]
		public async Task SnsRegistrationKeepsOneEndpointPerTokenSubscribedToEachChannel()
		{
			// The same token is registered twice, the second time with fewer topics.
			await AmazonSNSHelper.RegisterTokenWithSNS("token-a", PushTokenType.DeviceToken, PlatformApp, null, new[] { "Doctors_All", "Doctors_Android" });
			await AmazonSNSHelper.RegisterTokenWithSNS("token-a", PushTokenType.DeviceToken, PlatformApp, null, new[] { "Doctors_All" });

			// Single throws if the second registration made a second endpoint for the token.
			var endpoint = App.State.Sns.Endpoints.Single(e => e.Token == "token-a").Arn;
			// The topic name is the last ':' segment of each subscription's ARN; Doctors_Android
			// is still subscribed after the second call left it out.
			Assert.Equal(new[] { "Doctors_All", "Doctors_Android" }, App.State.Sns.Subscriptions.Where(s => s.Endpoint == endpoint).Select(s => s.TopicArn.Split(':').Last()));
			await Assert.ThrowsAsync<NotFoundException>(() => AmazonSNSHelper.RegisterTokenWithSNS("token-b", PushTokenType.DeviceToken, PlatformApp + "X", null, null));
		}

		[Fact]
		public void AddCreditCardOpensTheCardRegistrationPageForTheUser()
		{
			var device = App.Boot();
			// The page is opened for the user id in preferences; the test asserts that it reaches
			// the page as the "userId=42" post header.
			AppPreferencesHelper.Put("UserId", "42");
			// The modal is shown on the UI loop, and "wait 10" lets the new activity come to the
			// top before it is checked.
			UiLoop.Send(() => PaymentsHelper.ShowAddCreditCardModal(Device.Application));
			device.Run("wait 10");

			var page = Assert.IsType<WebViewActivity>(device.TopActivity);
			Assert.Equal(PaymentBLL.RegisterCreditCardUrl, page.Intent.GetStringExtra("Url"));
			Assert.Equal("userId=42", page.Intent.GetStringExtra("PostHeaders"));
			AppPreferencesHelper.Remove("UserId");
		}

		[Fact]
		public async Task BillingAnswersUnpaidUntilAPaymentIsRecorded()
		{
			// 9001 is used by no other test, so it starts with no card, payment or subscription.
			const int user = 9001;
			var info = await PaymentBLL.GetProductInfo(new ProductInfoRequest { BuyerUserAuthId = user, ProductId = 1 });
			var methods = await PaymentBLL.GetUserPaymentMethods(new CreditCardListingRequest { UserId = user });
			// 80 is product 1's seeded price after its promotion discount, as computed by
			// State.FinalPrice.
			Assert.Equal(80f, info.ProductInfo.ProductFinalPrice);
			Assert.Null(info.UserPaymentMethods.CreditCard);
			Assert.False(methods.SubscriptionPlan.isSubscriptionActive);
			// The purchase handler declines every charge, so Result is false and no transaction is
			// recorded.
			Assert.False((await PaymentBLL.PurshaseProduct(new ProductPurchaseRequest { BuyerUserAuthId = user, ProductId = 4, UseCreditCard = true, TotalCalculatedPrice = 25 })).Result);
			Assert.Empty((await PaymentBLL.GetUserTransactionHistory(new TransactionHistoryRequest { UserId = user })).Result);

			// Stands in for a successful charge. The assertions below rely on product 4 being a
			// subscription product named "Monthly plan".
			App.State.RecordSuccessfulPayment(user, 4);
			var plan = (await PaymentBLL.GetUserPaymentMethods(new CreditCardListingRequest { UserId = user })).SubscriptionPlan;
			Assert.True(plan.isSubscriptionActive);
			Assert.Equal("Monthly plan", (await PaymentBLL.GetUserTransactionHistory(new TransactionHistoryRequest { UserId = user })).Result.Single().Description);

			var cancel = new SubscriptionCancellationRequest { UserAuthId = user, SubscriptionId = plan.SubscriptionId };
			Assert.True((await PaymentBLL.CancelSubscription(cancel)).SubscriptionCancelled);
			// The cancel handler looks only for active subscriptions, so a second cancel of the
			// same one finds nothing.
			Assert.False((await PaymentBLL.CancelSubscription(cancel)).SubscriptionCancelled);
			// The listing returns the user's last subscription, which is now kept with
			// isSubscriptionActive false instead of being removed.
			Assert.False((await PaymentBLL.GetUserPaymentMethods(new CreditCardListingRequest { UserId = user })).SubscriptionPlan.isSubscriptionActive);
		}

		[Fact]
		public async Task PromoCodesAreCheckedForExpiryUseAndProduct()
		{
			async Task<PromoCodeValidationResult> Apply(string code, int product) =>
				(await PaymentBLL.ApplyPromoCode(new ApplyPromoCodeRequest { PromoCode = code, BuyerUserAuthId = 9002, ProductId = product })).Result;

			// The request uses the lowercase form of the code, and the assertion expects it to be
			// accepted.
			var valid = await Apply("welcome10", 1);
			Assert.True(valid.isValidPromoCode);
			Assert.Equal(10f, valid.PromotionDiscountPercentage);
			// FOLLOWUP50 lists the products it applies to: product 1 is refused and product 3 is
			// accepted.
			Assert.False((await Apply("FOLLOWUP50", 1)).isValidPromoCode);
			Assert.True((await Apply("FOLLOWUP50", 3)).isValidPromoCode);
			// Expiry is checked before use count and product, so an expired code reports expiry
			// whatever else is wrong with it.
			Assert.Equal("The promo code has expired", (await Apply("WINTER15", 1)).ErrorMsg);
			Assert.False((await Apply("NOPE", 1)).isValidPromoCode);
		}

		[Fact]
		public async Task OnlyTheOwnerDeletesACard()
		{
			// Only the number's first six and last four digits are kept, so "1111" is all the
			// listing can show of it.
			var card = App.State.RegisterCreditCard(9003, "Sami Haddad", "4111111111111111", "12", "2030", "VISA");
			Assert.Equal("1111", (await PaymentBLL.GetUserPaymentMethods(new CreditCardListingRequest { UserId = 9003 })).Result.CreditCard.CardLast4Digits);

			// Deletion must match both the card id and the owner, so another user's request
			// removes nothing.
			Assert.False((await PaymentBLL.DeleteUserCreditCard(new DeleteCreditCardRequest { CardId = card.Id, UserId = 9004 })).Result);
			Assert.True((await PaymentBLL.DeleteUserCreditCard(new DeleteCreditCardRequest { CardId = card.Id, UserId = 9003 })).Result);
			Assert.Null((await PaymentBLL.GetUserPaymentMethods(new CreditCardListingRequest { UserId = 9003 })).Result.CreditCard);
		}

		[Fact]
		public async Task SmsBillingSendsAPinOnlyToASupportedOperator()
		{
			// Operator 99999 is not among the backend's mobile operators, so no payment is
			// started.
			var refused = await PaymentBLL.InitializeDirectBilling(new DirectSMSPaymentInitRequest { UserAuthId = 9005, ProductId = "CONSULT-1", MSISDN = "+962790000009", OperatorCode = "99999" });
			Assert.True(refused.SmsPaymentError);

			var direct = await PaymentBLL.InitializeDirectBilling(new DirectSMSPaymentInitRequest { UserAuthId = 9005, ProductId = "CONSULT-1", MSISDN = "+962790000009", OperatorCode = "41601" });
			// The backend only prints the pin, so the test reads it from State.
			var pin = App.State.SmsPayments[direct.TransactionId].Pin;
			// A resend for a known transaction makes and prints a new pin, and an unknown id
			// reports an error.
			Assert.False((await PaymentBLL.ReSendSMSPinCode(new ResendVerificationPinRequest { TransactionId = direct.TransactionId })).SmsPaymentError);
			Assert.True((await PaymentBLL.ReSendSMSPinCode(new ResendVerificationPinRequest { TransactionId = "unknown" })).SmsPaymentError);

			// With no RecurringPaymentProductId the handler falls back to ProductId. A
			// subscription start also gets a contract id.
			var contract = await PaymentBLL.InitializeSubscriptionContract(new SMSPaymentSubscriptionInitRequest { UserAuthId = 9005, ProductId = "PLAN-4", MSISDN = "+966500000009", OperatorCode = "42001" });
			Assert.False(contract.SmsPaymentError);
			Assert.NotNull(contract.SubscriptionContractId);
			// Starting an SMS payment records no transaction; only a recorded payment would add
			// one.
			Assert.Empty((await PaymentBLL.GetUserTransactionHistory(new TransactionHistoryRequest { UserId = 9005 })).Result);
		}

		[Fact]
		public async Task WireTransferNeedsTheSender()
		{
			Assert.True((await PaymentBLL.SendWireTransferInfo(new WireTransferSenderInfoSaveRequest { UserAuthId = 9006, ProductId = 1, SenderFullName = "Lina Mansour", SenderBankName = "Example Bank" })).Result);
			// A missing sender name fails with HttpError 400, which reaches the client as a
			// WebServiceException carrying that status.
			var error = await Assert.ThrowsAsync<WebServiceException>(() => PaymentBLL.SendWireTransferInfo(new WireTransferSenderInfoSaveRequest { UserAuthId = 9006, ProductId = 1 }));
			Assert.Equal(400, error.StatusCode);
		}

		[Fact]
		public void ChatbotInputsHandTheDelegateWhatTheUserPicked()
		{
			var device = App.Boot();
			// The activity is started from the application context, not from an activity, which
			// Android allows only with the NewTask flag.
			UiLoop.Send(() => Device.Application.StartActivity(new Android.Content.Intent(Device.Application, typeof(ChatbotInputActivity)).AddFlags(Android.Content.ActivityFlags.NewTask)));
			device.Run("wait 10");
			var chat = Assert.IsType<ChatbotInputActivity>(device.TopActivity);
			// The ids in the most recent answer the delegate received.
			IEnumerable<string> Picked() => chat.Answers.Last().Select(a => a.Id);

			UiLoop.Send(() => chat.SetSingleOptionInputToolbarMode(new List<ChatbotSingleOptionInputViewModel> { new ChatbotSingleOptionInputViewModel { Id = "yes", LabelText = "Yes" }, new ChatbotSingleOptionInputViewModel { Id = "no", LabelText = "No" } }));
			device.Run("tap \"No\"");
			Assert.Equal(new[] { "no" }, Picked());

			// "none" is the one option that cannot be combined with others.
			UiLoop.Send(() => chat.SetMultiOptionInputToolbarMode(new[] { ("headache", true), ("fever", true), ("none", false) }.Select(o => new ChatbotMultiOptionInputViewModel { Id = o.Item1, LabelText = o.Item1, MultiSelectable = o.Item2 }).ToList()));
			foreach (var command in new[] { "tap \"none\"", "tap \"headache\"", "tap \"fever\"", "tap \"Done\"" })
				device.Run(command);
			// "none" was tapped first but is not in the answer, so picking the multi-selectable
			// options dropped it.
			Assert.Equal(new[] { "headache", "fever" }, Picked());

			UiLoop.Send(() => chat.SetDatePickerInputToolbarMode(new ChatbotDatePickerInputViewModel { Min_Date = new DateTime(1900, 1, 1), Max_Date = DateTime.Today }));
			// The date is set on the toolbar's DatePicker directly, and btnDone then hands it to
			// the delegate.
			UiLoop.Send(() => chat.Input<Android.Widget.DatePicker>().DateTime = new DateTime(1980, 5, 1));
			device.Run("tap btnDone");
			Assert.Equal(new DateTime(1980, 5, 1), ((ChatbotDatePickerInputViewModel)chat.Answers.Last().Single()).Set_Date);

			UiLoop.Send(() => chat.SetPhoneNumberInputToolbarMode());
			UiLoop.Send(() => chat.Input<Android.Widget.EditText>().Text = "+962790000001");
			// The toolbar's only ImageButton sends the typed text as the answer.
			UiLoop.Send(() => chat.Input<Android.Widget.ImageButton>().PerformClick());
			Assert.Equal("+962790000001", ((ChatbotPhoneNumberInputViewModel)chat.Answers.Last().Single()).PhoneNumber);

			UiLoop.Send(() => chat.SetFreeTextInputToolbarMode());
			UiLoop.Send(() => chat.Input<Android.Widget.EditText>().Text = "A dry cough");
			UiLoop.Send(() => chat.Input<Android.Widget.ImageButton>().PerformClick());
			Assert.Equal("A dry cough", ((ChatbotFreeTextInputViewModel)chat.Answers.Last().Single()).Text);
		}

		static async Task<string> ChatbotLogin(string keySecret)
		{
			// The key secret is sent as the Jwt. Both tokens are stored in CurrentUser so the
			// client can refresh the session later, which the paging test relies on.
			var session = (await ValrolioClient.LoginValrolioUserAsync(new LoginValrolioUserRequest { Jwt = keySecret })).Result.Session;
			CurrentUser.ValrolioSessionAccessToken = session.Access_token;
			CurrentUser.ValrolioSessionRefreshToken = session.Refresh_token;
			return session.Access_token;
		}

		/// <summary>
		/// Throws InvalidCastException for any message whose value is not plain text.
		/// </summary>
		static string Text(Messages message) => ((BTextMessageValue)message.Value).Text;

		[Fact]
		public async Task ChatbotConversationSaysUndoesRatesReportsAndDeletes()
		{
			var token = await ChatbotLogin("ks-patient-1");
			var started = await ValrolioClient.InitiateNewTriageBotAsync(new InitiateNewTriageBotRequest { Access_token = token });
			var id = started.Result.Conversation.Id;
			Assert.Equal("Hello, what brings you here today?", Text(started.Result.Messages.Single()));

			// The reply carries the user's own message followed by the bot's next question.
			var said = await ValrolioClient.Say(new SendMessagetoBotSessionRequest { Access_token = token, Conversation_ID = id, Etag = started.ETag, Message = new BSayInpuMessageReply { Type = "text", Value = new { text = "A headache" } } });
			Assert.Equal(new[] { "A headache", "How long have you felt this way?" }, said.Result.Messages.Select(Text));
			Assert.Equal(new[] { "today", "days", "weeks" }, ((BChoicesInputParams)said.Result.Messages[1].Input.Params).Choices.Select(c => c.Id));
			// started.ETag went stale when the reply changed the conversation, so the server
			// answers 412 Precondition Failed.
			var stale = await Assert.ThrowsAsync<ValrolioGenericException>(() => ValrolioClient.Say(new SendMessagetoBotSessionRequest { Access_token = token, Conversation_ID = id, Etag = started.ETag, Message = new BSayInpuMessageReply { Type = "text", Value = new { text = "again" } } }));
			Assert.Equal(412, stale.StatusCode);

			// Undo removes the whole last turn: the user's message and the bot's question.
			var undone = await ValrolioClient.UndoLastChatbotMessage(new RevertLastMessageRequest { Access_token = token, ConversationId = id, Etag = said.ETag });
			Assert.Equal(said.Result.Messages.Select(m => m.Id), undone.deleted_message_ids);
			// Only the greeting is left, so nothing more can be undone.
			await Assert.ThrowsAsync<ValrolioConversationNotUndoableException>(() => ValrolioClient.UndoLastChatbotMessage(new RevertLastMessageRequest { Access_token = token, ConversationId = id, Etag = undone.ETag }));

			var first = started.Result.Messages[0].Id;
			var rated = await ValrolioClient.RateBotMessage(new RateBotMessageRequest { Access_token = token, ConversationId = id, MessageId = first, Etag = undone.ETag, Value = 4, Comment = "clear" });
			Assert.NotEqual(undone.ETag, rated.Etag);
			await ValrolioClient.ReportBotMessage(new ReportBotMessageRequest { Access_token = token, ConversationId = id, MessageId = first, Issue = "wrong", Comment = "not safe" });
			// After the undo the conversation holds one message, the greeting, and the report is
			// kept on it.
			Assert.Single(App.State.ChatbotConversations.Single(c => c.Id == id).Messages.Single().Reports);

			await ValrolioClient.DeleteBotSession(new DeletBotSessionRequest { Access_token = token, ConversationId = id });
			// After deletion the conversation's messages are not found (404).
			var gone = await Assert.ThrowsAsync<ValrolioGenericException>(() => ValrolioClient.GetAllExistingConversationMessages(token, id));
			Assert.Equal(404, gone.StatusCode);
		}

		[Fact]
		public async Task ChatbotListsPageByPageAndRefreshesAnExpiredToken()
		{
			var token = await ChatbotLogin("ks-patient-1");
			// 51 conversations are started so a 50-item page must report More.
			for (var i = 0; i < 51; i++)
				await ValrolioClient.InitiateNewTriageBotAsync(new InitiateNewTriageBotRequest { Access_token = token });
			Assert.True((await ValrolioClient.GetConversationsList(new GetConversationsListRequest { Access_token = token, Limit = 50 })).More);
			// Two patients' lists asked for at once, from the thread pool: each gets only its own.
			var other = (await ValrolioClient.LoginValrolioUserAsync(new LoginValrolioUserRequest { Jwt = "ks-patient-2" })).Result.Session.Access_token;
			async Task<string> Ids(string accessToken) => string.Join(",", (await ValrolioClient.GetConversationsList(new GetConversationsListRequest { Access_token = accessToken, Limit = 50 })).Conversations.Select(c => c.Id));
			var expected = new Dictionary<string, string> { [token] = await Ids(token), [other] = await Ids(other) };
			// 64 requests alternate between the two patients. Each of the three rounds runs them
			// at once and must return each owner's serially fetched list.
			var owners = Enumerable.Range(0, 64).Select(i => i % 2 == 0 ? token : other).ToList();
			for (var round = 0; round < 3; round++)
				Assert.Equal(owners.Select(owner => expected[owner]), await Task.WhenAll(owners.Select(owner => Task.Run(() => Ids(owner)))));

			// Expiring every access token makes the next call refresh. CurrentUser then holds a
			// new access token, which the next assertion checks.
			App.State.ExpireChatbotAccessTokens();
			var all = await ValrolioClient.GetAllConversationsList(token, "asc");
			// The ascending list must match this patient's conversations in State, in order.
			Assert.Equal(App.State.ChatbotConversations.Where(c => c.Uuid == "6f1c2a5e-patient-1").Select(c => c.Id), all.Conversations.Select(c => c.Id));
			Assert.NotEqual(token, CurrentUser.ValrolioSessionAccessToken);

			var messages = await ValrolioClient.GetAllExistingConversationMessages(CurrentUser.ValrolioSessionAccessToken, all.Conversations[0].Id);
			Assert.Equal("Hello, what brings you here today?", Text(messages.Messages.Single()));
			// With no refresh token left, expiry can no longer be recovered from, and the call
			// fails as unauthorized.
			CurrentUser.ValrolioSessionRefreshToken = "";
			App.State.ExpireChatbotAccessTokens();
			await Assert.ThrowsAsync<ValrolioUnauthorizedException>(() => ValrolioClient.GetAllConversationsList(CurrentUser.ValrolioSessionAccessToken, null));
		}

		[Fact]
		public async Task HealthCheckFlowsCategoriesAndConditions()
		{
			var token = await ChatbotLogin("ks-patient-2");
			var flow = (await ValrolioClient.GetHealthCheckIntialFlows(new HealthcheckInitialFlowsRequest { Access_token = token })).Result.Single();
			// patient-2 starts no health check before this point in this class, so the flow has
			// not started.
			Assert.Equal("not_started", (await ValrolioClient.GetUserFlowStatus(new HealthcheckFlowStatusRequest { Access_token = token })).Status);

			var check = await ValrolioClient.InitiateNewTriageBotAsync(new InitiateNewTriageBotRequest { Access_token = token, Healthcheck_FlowId = flow.Id });
			Assert.IsType<BDateInputParams>(check.Result.Messages.Single().Input.Params);
			// "soon" is not a date, so the reply is rejected.
			await Assert.ThrowsAsync<ValrolioGenericException>(() => ValrolioClient.Say(new SendMessagetoBotSessionRequest { Access_token = token, Conversation_ID = check.Result.Conversation.Id, Etag = check.ETag, Message = new BSayInpuMessageReply { Type = "date", Value = new { date = "soon" } } }));
			// The same ETag is reused, so the rejected reply must have left it unchanged.
			await ValrolioClient.Say(new SendMessagetoBotSessionRequest { Access_token = token, Conversation_ID = check.Result.Conversation.Id, Etag = check.ETag, Message = new BSayInpuMessageReply { Type = "date", Value = new { date = "1980-05-01" } } });
			var status = await ValrolioClient.GetUserFlowStatus(new HealthcheckFlowStatusRequest { Access_token = token });
			Assert.Equal(("in_progress", check.Result.Conversation.Id), (status.Status, status.Most_Recent_Instance_Id));

			var categories = await ValrolioClient.GetHealthCategories(new HealthCategoriesRequest { Access_token = token, Types = "body_system" });
			// Only the body_system categories come back, in this key order.
			Assert.Equal(new[] { "cat-heart", "cat-lungs" }, categories.HealthCategories.Keys);
			// cat-smoking is outside that filter but can still be fetched by its id.
			Assert.NotNull((await ValrolioClient.GetHealthCategory(new HealthCategoriesRequest { Access_token = token, Category_Id = "cat-smoking" })).HealthCategory);
			await Assert.ThrowsAsync<ValrolioGenericException>(() => ValrolioClient.GetHealthCategory(new HealthCategoriesRequest { Access_token = token, Category_Id = "cat-none" }));
			Assert.StartsWith("Blood pressure", (await ValrolioClient.GetMedicalCondition(new MedicalConditionRequest { Access_token = token, Condition_Id = "cond-hypertension" })).Description);
		}
	}
}
