/*
 * Turns a delivery status into fixed English display text; Failed and any value without a case,
 * such as an undefined cast, both read "Error".
 */
using RalroLix.Backend.Service.ServiceModel.Types;

namespace RalroLix.Droid.Core
{
	public static class StatusDeliveryExtensions
	{
		public static string ToFriendlyString(this DeliveryStatusType me)
		{
			switch (me)
			{
				case DeliveryStatusType.Pending:
					return "Pending";
				case DeliveryStatusType.Sent:
					return "Sent";
				case DeliveryStatusType.Delivered:
					return "Delivered";
				case DeliveryStatusType.Read:
					return "Read";
				case DeliveryStatusType.Failed:
					return "Error";
				default:
					return "Error";
			}
		}
	}
}
