/*
 * Converts between the wire ConsultationSessionDto and the local ChatRoom entity with
 * ServiceStack's ConvertTo, which copies properties whose names match. A property present on only
 * one side is not carried over.
 */
using System.Linq;
using RalroLix.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace RalroLix.Droid.Core
{
    public static class ConsultationSessionMapper
    {
        //From Wire to Domain
        public static ChatRoom ToDomainModel(this ConsultationSessionDto from)
        {
            return from.ConvertTo<ChatRoom>();
        }

        //From Domain to Wire
        public static ConsultationSessionDto ToDto(this ChatRoom from)
        {
            return from.ConvertTo<ConsultationSessionDto>();
        }
    }
}
