/*
 * Profile of a chat-bot user, with email, names, date of birth and gender mapped to snake-case
 * JSON keys; PatientInfo nests it under patient.
 */
using ServiceStack.DataAnnotations;
using System.Runtime.Serialization;
using ServiceStack;

namespace RalroLix.Backend.Service.ServiceModel.Types.Valrolio
{
    [DataContract]
    public class ValrolioUserProfileDTO
    {        
        /// <summary>
        /// This member has no DataMember, so a serializer that honours DataContract does not write
        /// it with the other fields.
        /// </summary>
        public string UUID { get; set; }        
        [DataMember(Name = "email")]
        public string Email { get; set; }       
        [DataMember(Name = "first_name")]
        public string First_name { get; set; }
        [DataMember(Name = "last_name")]
        public string Last_name { get; set; }
        [DataMember(Name = "date_of_birth")]
        public string Date_of_birth { get; set; }
        [DataMember(Name = "gender")]
        public string Gender { get; set; }
    }    
}
