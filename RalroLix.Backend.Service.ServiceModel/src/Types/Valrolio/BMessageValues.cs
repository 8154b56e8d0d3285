/*
 * Value objects carried inside chat-bot messages: an image, a location, a date answer and an issue
 * report. Latitude and longitude are strings, so they need parsing before any arithmetic.
 * ReportMessageDto maps Issue and Comment to lower-case keys through DataMember.
 */
using System.Runtime.Serialization;

namespace RalroLix.Backend.Service.ServiceModel.Types.Valrolio
{
    [DataContract]
    public class ImageMessageValue
    {
        public string URL { get; set; }
    }
    [DataContract]
    public class LocationMessageValue
    {
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Text { get; set; }
    }
    [DataContract]
    public class DateResponse
    {
        public string Date { get; set; }
        public Params Params { get; set; }
    }
    [DataContract]
    public class ReportMessageDto
    {
        [DataMember(Name = "issue")]
        public string Issue { get; set; }
        [DataMember(Name = "comment")]
        public string Comment { get; set; }
    }
}
