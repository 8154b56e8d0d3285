// How a video call ended, as sent to the call log (CallLogRequest.CallStatus).
namespace RalroLix.Droid.Core
{
	public enum VideoCallStatus
	{
		NoAnswer = 1,
		DisconnectedByCaller = 2,
		DisconnectedByConnectionError = 3
	}
}
