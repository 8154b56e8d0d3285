/*
 * Values are implicit 0 and 1, so an unset field reads OutsideWorkingHours.
 */
namespace RalroLix.Backend.Service.ServiceModel.Types
{
    public enum AppointmentBlockedSlotReason
    {
        OutsideWorkingHours,
        FullyReservedSlot
    }
}
