/*
 * Registration body for the chat-bot service: a JWT plus profile data, mapped to snake-case keys
 * by DataMember. PatientInfo wraps a ValrolioUserProfileDTO under the patient key. Date of birth
 * and region id are plain strings, so their format is whatever the caller sends.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace RalroLix.Backend.Service.ServiceModel.Types.Valrolio
{
    [DataContract]
    public class BRegisterUserRequest
    {
        [DataMember(Name = "jwt")]
        public string Jwt { get; set; }
        [DataMember(Name = "profile_data")]
        public BRegisterProfileData ProfileData { get; set; }
    }
    [DataContract]
    public class BRegisterProfileData
    {
        [DataMember(Name = "first_name")]
        public string First_name { get; set; }
        [DataMember(Name = "last_name")]
        public string Last_name { get; set; }
        [DataMember(Name = "date_of_birth")]
        public string Date_of_birth { get; set; }
        [DataMember(Name = "gender")]
        public string Gender { get; set; }
        [DataMember(Name = "region_id")]
        public string Region_id { get; set; }
    }
    [DataContract]
    public class PatientInfo
    {
        [DataMember(Name = "patient")]
        public ValrolioUserProfileDTO Patient { get; set; }
    }
}
