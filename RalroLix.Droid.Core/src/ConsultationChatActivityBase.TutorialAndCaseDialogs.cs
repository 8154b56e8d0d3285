/*
 * Drives the extra screens and dialogs of a consultation chat: complaint and abuse forms, a guided
 * tutorial over the chat controls, voice-note completion, and the doctor's accept and reject
 * confirmations. The two form methods fill an Intent for FeedbackFormActivity with localized texts
 * and a JSON-serialized SubmitFeedbackRequest. DisplayTutorial builds a MaterialShowcaseSequence
 * and records three step indexes. OnShow reads those indexes as steps appear; at the timer step it
 * starts MakeTimerProgressForTutorial, which reschedules itself through the shared
 * timerProgressForTutorial handle until onTutorial turns false. The accept and reject handlers
 * re-read the consultation's last state from the backend before they update it, notify the other
 * party and publish a system event.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Support.Design.Widget;
using Android.Text;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;

using Plugin.Permissions.Abstractions;
using ServiceStack;
using ServiceStack.Text;

using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using RalroLix.Mobile.Foundation;

using ZenvoRio;

using uk.co.deanwild.materialshowcaseview;
using uk.co.deanwild.materialshowcaseview.shape;
using Java.Util.Concurrent;

namespace RalroLix.Droid.Core
{
	public partial class ConsultationChatActivityBase : ChatBaseActivity, AdapterView.IOnItemClickListener, Android.Views.View.IOnTouchListener, MaterialShowcaseSequence.IOnSequenceItemShownListener, MaterialShowcaseSequence.IOnSequenceItemDismissedListener
	{
		public static readonly int PickImageId = 1000;
		public static readonly int PickVideoId = 2000;

		/// <summary>
		/// Opens the feedback form set up as a complaint, with four options. Every label goes in as
		/// an Intent extra. The request body goes in serialized with ServiceStack's ToJson under
		/// "ViewModel", so the form activity gets all it needs to submit.
		/// </summary>
		public void ComplaintConsultation()
		{
			var intent = new Intent(this, typeof(FeedbackFormActivity));
			intent.PutExtra("Title", Globalization.LocalizedString("ComplaintNavTitle"));
			intent.PutExtra("Reason", Globalization.LocalizedString("ComplaintReason"));
			intent.PutExtra("DetailsLabel", Globalization.LocalizedString("ComplaintTextViewLabel"));
			intent.PutExtra("DetailsHint", Globalization.LocalizedString("ComplaintTextViewPlaceholder"));

			var radioButtonTitles =
				new List<string>(new[] {
					Globalization.LocalizedString("ComplaintOption1"),
					Globalization.LocalizedString("ComplaintOption2"),
					Globalization.LocalizedString("ComplaintOption3"),
					Globalization.LocalizedString("ComplaintOption5") });
			intent.PutStringArrayListExtra("RadioButtonTitles", radioButtonTitles);

			// Prefilled with the subscriber's customer and doc ids, the stored "UserId" preference
			// and device info. FeedbackType "Complaint" is the only field that sets this request
			// apart from the one ReportAbuse builds.
			var viewModel = new SubmitFeedbackRequest
			{
				CustomerId = ViewModel.SubscriberCustomerId,
				DocId = ViewModel.SubscriberDocId,
				OriginatorUserAuthid = AppPreferencesHelper.GetInt("UserId"),
				ConsultationId = ViewModel.ConsultationId,
				FeedbackType = "Complaint",
				Meta = DeviceHelper.GetDeviceInfo()
			};
			intent.PutExtra("SuccessMessage", Globalization.LocalizedString("ComplaintSentMsg"));
			intent.PutExtra("ViewModel", viewModel.ToJson());

			StartActivity(intent);
		}

		/// <summary>
		/// Same flow as ComplaintConsultation, but it offers three options and sends FeedbackType
		/// "ReportAbuse". The details label and hint reuse the complaint string keys.
		/// </summary>
		public void ReportAbuse()
		{
			var intent = new Intent(this, typeof(FeedbackFormActivity));
			intent.PutExtra("Title", Globalization.LocalizedString("ReportAbuseNavTitle"));
			intent.PutExtra("Reason", Globalization.LocalizedString("ReportAbuseReason"));
			intent.PutExtra("DetailsLabel", Globalization.LocalizedString("ComplaintTextViewLabel"));
			intent.PutExtra("DetailsHint", Globalization.LocalizedString("ComplaintTextViewPlaceholder"));

			var radioButtonTitles =
				new List<string>(new[] {
					Globalization.LocalizedString("ReportAbuseOption2"),
					Globalization.LocalizedString("ReportAbuseOption3"),
					Globalization.LocalizedString("ReportAbuseOption5") });
			intent.PutStringArrayListExtra("RadioButtonTitles", radioButtonTitles);

			var viewModel = new SubmitFeedbackRequest
			{
				CustomerId = ViewModel.SubscriberCustomerId,
				DocId = ViewModel.SubscriberDocId,
				OriginatorUserAuthid = AppPreferencesHelper.GetInt("UserId"),
				ConsultationId = ViewModel.ConsultationId,
				FeedbackType = "ReportAbuse",
				Meta = DeviceHelper.GetDeviceInfo()
			};
			intent.PutExtra("SuccessMessage", Globalization.LocalizedString("ReportAbuseSentMsg"));
			intent.PutExtra("ViewModel", viewModel.ToJson());

			StartActivity(intent);
		}

		/// <summary>
		/// Returns true when the consultation's state history has at least one
		/// "SessionExtendedForTokenByUserRequest" entry. As a side effect it stores the fetched
		/// state in LastConsultationState. Any exception while fetching or reading it is swallowed,
		/// and the result is then false.
		/// </summary>
		public async System.Threading.Tasks.Task<bool> SessionWasExtendedBeforeByUserRequest()
		{
			bool result = false;
			try
			{
				LastConsultationState = (await BLL.GetConsultationLastState(ViewModel.ConsultationId)).Result;
				if (LastConsultationState != null && LastConsultationState.PreviousStates != null)
				{
					var userExtensionCount = LastConsultationState.PreviousStates.Count((q) => { return q.LastState == "SessionExtendedForTokenByUserRequest"; });
					if (userExtensionCount > 0)
					{
						result = true;
					}
				}
			}
			catch (Exception) { }
			return result;
		}

		/// <summary>
		/// Only a progress of 1000 or more marks the consultation Completed; for example 999 does
		/// nothing. Nothing is awaited, so the body runs synchronously.
		/// </summary>
		public async System.Threading.Tasks.Task ProgressViewDidComplete(int progress)
		{
			if (progress >= 1000)
			{
				ProcessSystemEvent(ConsultationState.Completed.ToFriendlyString(), true);
			}
		}

		/// <summary>
		/// Builds up to eleven showcase steps and starts them as one sequence. Unless forceShow is
		/// true, the sequence is single-use under the id "Chat_Tutorial". Any exception while
		/// building or starting is logged, and no tutorial appears.
		/// </summary>
		protected void DisplayTutorial(int withDelay, bool forceShow = false)
		{
			try
			{
				var androidCoreView = FindViewById(Android.Resource.Id.Content);
				MaterialShowcaseView tutorial1;
				MaterialShowcaseView tutorial2;
				MaterialShowcaseView tutorial3;
				MaterialShowcaseView tutorial4;
				MaterialShowcaseView tutorial5;
				MaterialShowcaseView tutorial6;
				MaterialShowcaseView tutorial8;
				MaterialShowcaseView tutorial9;
				MaterialShowcaseView tutorial10;
				MaterialShowcaseView tutorial11;

				// The target is the root content view and the shape is NoShape, so the step is a
				// full-screen message with no highlighted cutout; tutorial11 is built the same
				// way.
				tutorial1 = new MaterialShowcaseView.Builder(this)
					.SetTarget(androidCoreView)
					.SetDismissOnTouch(true)
					.SetContentText(Globalization.LocalizedString("ChatTutorialStep1"))
					.SetContentTextGravity(Android.Views.GravityFlags.Center)
					.SetShape(new NoShape())
					.SetDismissText(Globalization.LocalizedString("Close"))
					.SetDismissButtonMakesHideAction(true)
					.Build();

				tutorial2 = new MaterialShowcaseView.Builder(this)
					.SetTarget(chatListView)
					.SetDismissOnTouch(true)
					.SetContentText(Globalization.LocalizedString("ChatTutorialStep2"))
					.WithRectangleShape(false)
					.SetDismissText(Globalization.LocalizedString("Close"))
					.SetDismissButtonMakesHideAction(true)
					.Build();

				tutorial3 = new MaterialShowcaseView.Builder(this)
					.SetTarget(chatEditText1)
					.SetDismissOnTouch(true)
					.SetContentText(Globalization.LocalizedString("ChatTutorialStep3"))
					.WithRectangleShape(false)
					.SetContentTextGravity(Android.Views.GravityFlags.Center)
					.SetShapePadding(10)
					.SetDismissText(Globalization.LocalizedString("Close"))
					.SetDismissButtonMakesHideAction(true)
					.Build();

				// OnShow compares each shown position with this value to reveal the toolbar.
				// Counting from zero (see LastTutorialStepIndex below), 2 is tutorial3, the
				// text-entry step.
				ToolBarTutorialStepIndex = 2;

				tutorial4 = new MaterialShowcaseView.Builder(this)
					.SetTarget(mRecordVoiceButton)
					.SetDismissOnTouch(true)
					.SetContentText(Globalization.LocalizedString("ChatTutorialStep4"))
					.SetContentTextGravity(Android.Views.GravityFlags.Left)
					.SetShapePadding(10)
					.SetDismissText(Globalization.LocalizedString("Close"))
					.SetDismissButtonMakesHideAction(true)
					.Build();

				tutorial5 = new MaterialShowcaseView.Builder(this)
					.SetTarget(videoButton)
					.SetDismissOnTouch(true)
					.SetContentText(Globalization.LocalizedString("ChatTutorialStep5"))
					.SetContentTextGravity(Android.Views.GravityFlags.Center)
					.SetShapePadding(10)
					.SetDismissText(Globalization.LocalizedString("Close"))
					.SetDismissButtonMakesHideAction(true)
					.Build();

				tutorial6 = new MaterialShowcaseView.Builder(this)
					.SetTarget(photoButton)
					.SetDismissOnTouch(true)
					.SetContentText(Globalization.LocalizedString("ChatTutorialStep6"))
					.SetContentTextGravity(Android.Views.GravityFlags.Center)
					.SetShapePadding(10)
					.SetDismissText(Globalization.LocalizedString("Close"))
					.SetDismissButtonMakesHideAction(true)
					.Build();

				// The back button is found by position: the third child of the action-bar Toolbar,
				// then that child's third child if it is a ViewGroup. If the toolbar is laid out
				// differently, backbutton stays null and step 7 is left out.
				View backbutton = null;
				try
				{
					var materialToolBar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.action_bar);
					if (materialToolBar != null)
					{
						var toolbarChild = materialToolBar.GetChildAt(2);
						if (toolbarChild is ViewGroup)
						{
							backbutton = ((ViewGroup)toolbarChild).GetChildAt(2);
						}
					}
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
				}

				MaterialShowcaseView tutorial7 = null;

				if (backbutton != null)
				{
					tutorial7 = new MaterialShowcaseView.Builder(this)
						.SetTarget(backbutton)
						.SetDismissOnTouch(true)
						.SetContentText(Globalization.LocalizedString("ChatTutorialStep7"))
						.SetContentTextGravity(Android.Views.GravityFlags.Right)
						.SetShapePadding(0)
						.SetDismissText(Globalization.LocalizedString("Close"))
						.SetDismissButtonMakesHideAction(true)
						.Build();
				}


				// Steps 8, 9 and 10 all target sessionTimer. Only this one waits 1000 before
				// appearing.
				tutorial8 = new MaterialShowcaseView.Builder(this)
					.SetTarget(sessionTimer)
					.SetDismissOnTouch(true)
					.SetContentText(Globalization.LocalizedString("ChatTutorialStep8"))
					.SetContentTextGravity(Android.Views.GravityFlags.Center)
					.WithRectangleShape(false)
					.SetDelay(1000)
					.SetDismissText(Globalization.LocalizedString("Close"))
					.SetDismissButtonMakesHideAction(true)
					.Build();

				// Counting from zero, index 7 is tutorial8 when the back-button step is in the
				// sequence and tutorial9 when it is not. OnShow starts the fake timer animation at
				// this index.
				TimerTutorialStepIndex = 7;

				tutorial9 = new MaterialShowcaseView.Builder(this)
					.SetTarget(sessionTimer)
					.SetDismissOnTouch(true)
					.SetContentText(Globalization.LocalizedString("ChatTutorialStep9"))
					.SetContentTextGravity(Android.Views.GravityFlags.Center)
					.WithRectangleShape(false)
					.SetDismissText(Globalization.LocalizedString("Close"))
					.SetDismissButtonMakesHideAction(true)
					.Build();

				tutorial10 = new MaterialShowcaseView.Builder(this)
					.SetTarget(sessionTimer)
					.SetDismissOnTouch(true)
					.SetContentText(Globalization.LocalizedString("ChatTutorialStep10"))
					.SetContentTextGravity(Android.Views.GravityFlags.Center)
					.WithRectangleShape(false)
					.SetDismissText(Globalization.LocalizedString("Close"))
					.SetDismissButtonMakesHideAction(true)
					.Build();

				tutorial11 = new MaterialShowcaseView.Builder(this)
					.SetTarget(androidCoreView)
					.SetDismissOnTouch(true)
					.SetContentText(Globalization.LocalizedString("ChatTutorialStep11"))
					.SetContentTextGravity(Android.Views.GravityFlags.Center)
					.SetShape(new NoShape())
					.SetDismissText(Globalization.LocalizedString("Close"))
					.SetDismissButtonMakesHideAction(true)
					.Build();

				// This hook is static on MaterialShowcaseView and is replaced on every call. Once
				// every step is hidden, it clears the sequence's remaining items so no further
				// step appears.
				MaterialShowcaseView.OnDismissButtonClicked = () =>
				{
					if (MaterialShowcaseView.IsAllStepsHidden)
					{
						sequence.RemoveAllItems();
					}
				};

				// Overwrites the sequence field, so OnDismissButtonClicked always acts on the most
				// recent sequence.
				sequence = new MaterialShowcaseSequence(this).
					   AddSequenceItem(tutorial1).
					   AddSequenceItem(tutorial2).
					   AddSequenceItem(tutorial3).
					   AddSequenceItem(tutorial4).
					   AddSequenceItem(tutorial5).
					   AddSequenceItem(tutorial6);
				
				// LastTutorialStepIndex is the item count minus one: 11 items give 10 with the
				// back-button step, and 10 items give 9 without it.
				if (tutorial7 != null)
				{
					sequence.AddSequenceItem(tutorial7);
					LastTutorialStepIndex = 10;
				}
				else
				{
					LastTutorialStepIndex = 9;
				}
				sequence.AddSequenceItem(tutorial8);
				sequence.AddSequenceItem(tutorial9);
				sequence.AddSequenceItem(tutorial10);
				sequence.AddSequenceItem(tutorial11);

				sequence.OnItemDismissedListener = this;
				sequence.OnItemShownListener = this;
				// With forceShow the SingleUse call is skipped, so the tutorial shows again even
				// after it has been seen under "Chat_Tutorial".
				if (!forceShow)
				{
					sequence.SingleUse("Chat_Tutorial");
				}
				sequence.Start();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		/// <summary>
		/// Called as each step appears. The toolbar check stands alone, but the timer and last-step
		/// checks are exclusive. The timer step sets onTutorial and starts the progress loop once
		/// the timer is visible. The last step clears onTutorial and cancels any pending tick. It
		/// then queues a background call that resets the timer to 1 and hides it.
		/// </summary>
		public void OnShow(MaterialShowcaseView itemView, int position)
		{
			if (position == ToolBarTutorialStepIndex)
			{
				ShowToolbar(false, 1000);
			}
			if (position == TimerTutorialStepIndex)
			{
				RunOnUiThread(() =>
				{
					onTutorial = true;
					ShowTimer(() =>
					{
						MakeTimerProgressForTutorial();
					});
				});
			}
			else if (position == LastTutorialStepIndex)
			{
				RunOnUiThread(() =>
				{
					onTutorial = false;
					if (timerProgressForTutorial != null)
					{
						timerProgressForTutorial.Cancel(false);
						timerProgressForTutorial.Dispose();
						timerProgressForTutorial = null;
					}
					BackgroundWorker.InvokeInBackgroundRunnable(() => { ResetTimer(1); HideTimer(); }, 2);
				});
			}
		}

		/// <summary>
		/// Required by IOnSequenceItemDismissedListener; dismissal needs no handling here.
		/// </summary>
		public void OnDismiss(MaterialShowcaseView itemView, int position)
		{
		}

		/// <summary>
		/// One tick of the tutorial's demo timer, run on the UI thread. While onTutorial is true
		/// and progress is at most 700, it adds 200 and schedules the next tick 1000 ms later.
		/// Starting from 0 that gives 200, 400, 600 and 800; then 800 &gt; 700 stops the loop and
		/// calls ResetTimer(1). When onTutorial is false, it cancels the pending tick and resets at
		/// once.
		/// </summary>
		public void MakeTimerProgressForTutorial()
		{
			RunOnUiThread(() =>
			{
				var progress = sessionTimer.Progress;
				if (onTutorial)
				{
					if (progress <= (1000 - 300))
					{
						progress += 200;

						// On API level 11 and above the "progress" property is animated over 500
						// ms with deceleration; older levels set the value directly.
						if ((int)Android.OS.Build.VERSION.SdkInt >= 11)
						{
							var animation = ObjectAnimator.OfInt(sessionTimer, "progress", progress);
							animation.SetDuration(500);
							animation.SetInterpolator(new DecelerateInterpolator());
							animation.Start();
						}
						else
						{
							sessionTimer.Progress = progress;
						}

						sessionTimerLabel.Text = GetTimeStringFromProgress(sessionTimer.Progress);

						// Each tick makes a one-thread scheduled executor for the next call. The
						// returned future is kept in timerProgressForTutorial so OnShow's
						// last-step branch or the stop branches here can cancel it.
						var scheduledExecutorService = Executors.NewScheduledThreadPool(1);
						timerProgressForTutorial = scheduledExecutorService.Schedule(new Java.Lang.Runnable(
							() => { MakeTimerProgressForTutorial(); }), 1000, TimeUnit.Milliseconds);
					}
					else
					{
						if (timerProgressForTutorial != null)
						{
							timerProgressForTutorial.Cancel(false);
							timerProgressForTutorial.Dispose();
							timerProgressForTutorial = null;
						}
						ResetTimer(1);
					}
				}
				else
				{
					if (timerProgressForTutorial != null)
					{
						timerProgressForTutorial.Cancel(false);
						timerProgressForTutorial.Dispose();
						timerProgressForTutorial = null;
					}
					ResetTimer(1);
				}
			});
		}

		/// <summary>
		/// After the base handling, a cancelled recording is ignored. Otherwise the duration is
		/// measured in the background. Notes shorter than MIN_CHAT_VOICE_SECONDS show a toast.
		/// Longer notes are saved as pending outgoing audio and then shown in the chat.
		/// </summary>
		public override void OnAudioRecordingFinish(Android.Support.V7.App.AppCompatActivity view, string fileName, bool cancelled)
		{
			base.OnAudioRecordingFinish(view, fileName, cancelled);

			if (cancelled)
			{
				return;
			}

			long duration = 0;
			BackgroundWorker.InvokeInBackground(() =>
			{
				try
				{
					// The value from getAmrDuration (milliseconds) is divided by 1000 with integer
					// division; for example, 4500 gives 4. If measuring throws, duration stays 0 and
					// the note is rejected as too short.
					duration = MediaUtil.getAmrDuration(fileName) / 1000;
				}
				catch(Exception ex)
				{
					Logger.LogException(ex);
				}
				if (duration < ZenvoRio.Constants.MIN_CHAT_VOICE_SECONDS)
				{
					RunOnUiThread(() =>
					{
						Toast.MakeText(this, Globalization.LocalizedString("valVoiceNoteLengthError"), ToastLength.Short).Show();
					});
				}
				else
				{
					// Forces the English locale on this background thread before the message is
					// saved and displayed.
					ThreadingHelper.ForceEnLocaleOnRunningThread();
					// The id returned by SaveChatMessage is passed to DisplayChatMessage, which
					// ties the shown bubble to the stored record.
					var msgId = SaveChatMessage(0,
						MessageType.Audio,
						DestinationType.Outgoing,
						SenderId,
						SenderDisplayName,
						string.Empty,
						DateTime.UtcNow,
						fileName,
						null,
						DeliveryStatusType.Pending,
						duration);

					RunOnUiThread(() =>
					{
						DisplayChatMessage(msgId,
							MessageType.Audio,
							null,
							SenderId,
							SenderDisplayName,
							DateTime.UtcNow,
							fileName,
							true,
							true,
							true,
							DeliveryStatusType.Pending,
							duration);
					});
				}
			}, 1000);

		}

		/// <summary>
		/// Created inside the reject dialog's customize callback and read later by that dialog's
		/// confirm callback, so the callback must run before confirm.
		/// </summary>
		EditText etRejectionReason;
		/// <summary>
		/// On confirm, shows a progress HUD while the last state is fetched. Accepting stops with
		/// an error alert when the state is Rejected, Closed or Canceled. A null state lets
		/// acceptance go ahead. Any exception dismisses the HUD and goes to the logger's handler.
		/// </summary>
		void ShowAcceptConoslutationConfirmDialog(object sender, EventArgs e)
		{
			DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("Confirm"),
				Globalization.LocalizedString("ChatSystemMsgCaseAcceptedConfirm"),
				async () =>
				{
					try
					{

						ProgressHud.Show(this);
						var lastStateResponse = await BLL.GetConsultationLastState(ViewModel.ConsultationId);
						ProgressHud.Dismiss();

						LastConsultationState = lastStateResponse?.Result;
						if (LastConsultationState != null)
						{
							if (LastConsultationState.LastState == ConsultationState.Rejected.ToFriendlyString() ||
								LastConsultationState.LastState == ConsultationState.Closed.ToFriendlyString() ||
								LastConsultationState.LastState == ConsultationState.Canceled.ToFriendlyString())
							{
								DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"),
									Globalization.LocalizedString("AcceptConsultationWhenIsAlreadyClosed"));
								return;
							}
						}

						// The two acceptance messages are awaited in turn, so they appear in order
						// before the state changes.
						await DisplayMessageWithDelay(Globalization.LocalizedString("ChatSystemMsgCaseAccepted1"));
						await DisplayMessageWithDelay(Globalization.LocalizedString("ChatSystemMsgCaseAccepted2"));
						ThreadingHelper.ForceEnLocaleOnRunningThread();


						// Neither the update nor the notify call is awaited; failures are only
						// logged through Error. The value sent is the timer progress divided by
						// ten with integer division; for example, 735 gives 73.
						BLL.UpdateConsultationState(ViewModel.ConsultationId,
							ConsultationState.Accepted.ToFriendlyString(),
							sessionTimer.Progress / 10)
							.Error(ex => Logger.LogException(ex));

						BLL.Notify(ReceiverId, $"{SenderDisplayName} قام بقبول استشارتك الطبية. بإمكانك التحدث الآن!", "Chat", ViewModel.ConsultationId.ToString())
							.Error(ex => Logger.LogException(ex));

						Publish(MessageType.SystemEvent, ConsultationState.Accepted.ToFriendlyString());
						DeleteLastSystemActionMsg();
					}
					catch (Exception ex)
					{
						ProgressHud.Dismiss();
						Logger.HandleExceptionAndGetErrorMsg(ex);
					}
				},
				null);
		}


		/// <summary>
		/// Rejection is blocked only for Closed or Canceled; an already Rejected state passes. If
		/// fetching the state throws, the error is logged and the rejection still goes ahead. The
		/// local LastConsultationState shadows the field, so the field is not updated here.
		/// </summary>
		void ShowRejectConoslutationConfirmDialog(object sender, EventArgs e)
		{
			DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("Confirm"),
				Globalization.LocalizedString("ChatSystemMsgCaseRejectedConfirm"),
				async () =>
			{
				try
				{
					var LastConsultationState = (await BLL.GetConsultationLastState(ViewModel.ConsultationId))?.Result;
					if (LastConsultationState != null)
					{
						if (LastConsultationState.LastState == ConsultationState.Closed.ToFriendlyString() ||
							LastConsultationState.LastState == ConsultationState.Canceled.ToFriendlyString())
						{
							DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"),
									Globalization.LocalizedString("RejectConsultationWhenIsAlreadyClosed"));
							return;
						}
					}
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
				}

				// The rejection reason comes from etRejectionReason, filled in by the dialog view
				// built below. After publishing, FinishWithDelay(true) closes the activity.
				BLL.UpdateConsultationState(ViewModel.ConsultationId,
						ConsultationState.Rejected.ToFriendlyString(),
						sessionTimer.Progress / 10, false, ReceiverId, rejectionReason: etRejectionReason.Text)
					.Error(ex => Logger.LogException(ex));
				BLL.Notify(ReceiverId, $"{SenderDisplayName} قام برفض استشارتك الطبية.", "Chat", ViewModel.ConsultationId.ToString())
					.Error(ex => Logger.LogException(ex));
				Publish(MessageType.SystemEvent, ConsultationState.Rejected.ToFriendlyString());
				DeleteLastSystemActionMsg();
				FinishWithDelay(true);
			}, null, alert =>
			{
				FrameLayout container = new FrameLayout(this);

				FrameLayout.LayoutParams layout = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
				layout.SetMargins(AndroidUtilities.Dp(20), AndroidUtilities.Dp(20), AndroidUtilities.Dp(20), AndroidUtilities.Dp(20));
				etRejectionReason = new EditText(this);
				etRejectionReason.Id = 1;
				etRejectionReason.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(255) });
				etRejectionReason.Hint = Globalization.LocalizedString("RejectionReason");
				etRejectionReason.LayoutParameters = layout;
				container.AddView(etRejectionReason);
				alert.SetView(container);
			});
		}

		/// <summary>
		/// Shows the same error alert the reject path uses when the consultation is already closed.
		/// </summary>
		void ShowAlreadyClodedConoslutationConfirmDialog()
		{
			DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"),
				Globalization.LocalizedString("RejectConsultationWhenIsAlreadyClosed"));
		}
	}
}
