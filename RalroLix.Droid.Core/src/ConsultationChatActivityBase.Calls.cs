// The chat's call entry points: a voice call to the patient through the shared Twilio phone, and video calls through OpenTok.
using System;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace RalroLix.Droid.Core
{
	public partial class ConsultationChatActivityBase
	{
		public bool ShowIncomingVideoCall { get; set; }

		public void VoIPCallBarButtonTapped()
		{
			var request = new Peer2PeerVoIPCallDto
			{
				CallerClientId = CurrentUser.UserName,
				CallerName = SenderDisplayName,
				CallerProfilePic = SenderAvatarImage,
				CalleeClientId = ReceiverUserName,
				CalleeName = ReceiverDisplayName,
				CalleeInfo = ReceiverInfo,
				CalleeProfilePic = ReceiverAvatarImage
			};
			VoIPManager.SharedPhone.MakeOutgoingVoIPCall(request, this);
		}

		public void VideoCallBarButtonTapped()
		{
			MakeVideoCall(true);
		}

		/// <summary>
		/// Asks the server for the consultation's video session (a new one when outgoing, the waiting one when answering);
		/// its answer carries the session id and this user's token as "sessionId|token".
		/// </summary>
		public async void MakeVideoCall(bool isOutgoing)
		{
			try
			{
				ProgressHud.Show(this, message: Globalization.LocalizedString("Connecting"));
				var response = await BLL.NewVideoCallRequest(new VideoCallRequest
				{
					ConsultationId = ViewModel.ConsultationId.ToString(),
					CallerUserId = SenderId,
					CallerDisplayName = SenderDisplayName,
					CalleeUserId = ReceiverId,
					CalleeDisplayName = ReceiverDisplayName,
					isCallerDoctor = true,
					isOutgoing = isOutgoing
				});
				ProgressHud.Dismiss();

				var sessionIdToken = response.OpenTokSessionIdToken?.Split('|');
				if (!response.Allowed || sessionIdToken == null || sessionIdToken.Length != 2)
				{
					DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), response.ErrorMessage ?? Globalization.LocalizedString("TryAgainLater"));
					return;
				}

				VideoCallManager.Instance.MakeVideoCall(sessionIdToken[0], sessionIdToken[1], isOutgoing, SenderId, ReceiverId, ViewModel.ConsultationId, this);
			}
			catch (Exception ex)
			{
				ProgressHud.Dismiss();
				DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
			}
		}
	}
}
