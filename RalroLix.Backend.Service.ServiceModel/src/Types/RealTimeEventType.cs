/*
 * Real-time event kinds with explicit values 0 to 2, so an unset field reads
 * ConsultAssignedToWorker.
 */
namespace RalroLix.Backend.Service.ServiceModel.Types
{
    public enum RealTimeEventType
    {
        ConsultAssignedToWorker = 0,
        ConsultStateChanged = 1,
        ConsultMsgReceived = 2
    }
}
