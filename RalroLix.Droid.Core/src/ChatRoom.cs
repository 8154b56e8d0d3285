using System;
using SQLite;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// Local record of one consultation session, holding both parties' details, push endpoints and
    /// progress.
    /// </summary>
    public class ChatRoom : IBusinessEntity
    {
        public ChatRoom()
        {

        }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the local client name to temporarily identify the user with on this particular device until PubNUb subscribe method is called. 
        /// </summary>
        /// <value>The name.</value>
        [MaxLength(8)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the subscriber UUID to be used by other members not related with the api.
        /// </summary>
        /// <value>The subscriber identifier.</value>
        [Indexed]
        public int SubscriberCustomerId { get; set; }

        /// <summary>
        /// Gets or sets the subscriber identifier.
        /// </summary>
        /// <value>The subscriber identifier.</value>
        [Indexed]
        public int SubscriberDocId { get; set; }

        /// <summary>
        /// Gets or sets the name of the channel aka PubNub subscription. Usually it the same as the container ChatRooms property name. But you can set it to eg. userId+professionalId.  
        /// </summary>
        /// <value>The name of the channel.</value>
        [Indexed, MaxLength(64)]
        public string ChannelName { get; set; }

        /// <summary>
        /// Gets or sets the primary key of consultation session that this chat room is associated with
        /// </summary>
        /// <value>The consulation identifier.</value>
        public int ConsultationId { get; set; }


        /// <summary>
        /// Gets or sets the creation date.
        /// </summary>
        /// <value>The creation date.</value>
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is closed. 
        /// </summary>
        /// <value><c>true</c> if this instance is closed; otherwise, <c>false</c>.</value>
        public bool isClosed { get; set; }

        /// <summary>
        /// Gets or sets the closing date.
        /// </summary>
        /// <value>The closing date.</value>
        public DateTime ClosingDate { get; set; }

        /// <summary>
        /// Gets or sets the percentage of completion of chat room. Uses only 2 digits, 80 = 80/100%.
        /// </summary>
        /// <value>The last state.</value>
        public int CompletionPercentage { get; set; }

        /// <summary>
        /// Gets or sets the last state of chat room. Usually the latest action triggered by the customer.
        /// </summary>
        /// <value>The last state.</value>
        public string LastState { get; set; }

        /// <summary>
        /// Gets or sets the last fetched message timetoken in case channel needs re-subscription.
        /// </summary>
        /// <value>The last unsubscribtion time token.</value>
        public string LastUnsubscribtionTimeToken { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
        public bool isActive { get; set; }

        /// <summary>
        /// Gets or sets the title of optional title of consulation session.
        /// </summary>
        /// <value>The session title.</value>
        [MaxLength (64)]
        public string SessionTitle { get; set; }

        [MaxLength(128)]
        public string CustomerFirstName { get; set; }

        [MaxLength(128)]
        public string CustomerLastName { get; set; }

        public DateTime CustomerBirthdate { get; set; }

        public string CustomerProfilePic { get; set; }

        public string CustomerGender { get; set; }

        public string CustomerHeight { get; set; }

        public string CustomerWeight { get; set; }

        public string CountryName_en { get; set; }

        public string CityName_en { get; set; }

        public string DoctorCountryName_en { get; set; }

        public string DoctorCityName_en { get; set; }

        public string SpecialtyTitle { get; set; }

        public string DoctorFirstName { get; set; }

        public string DoctorLastName { get; set; }

        public string Designation { get; set; }

        /// <summary>
        /// Computed from the two name parts and not stored; null parts still give "Dr." with
        /// blanks.
        /// </summary>
        public string DoctorFullName { get { return string.Format("Dr. {0} {1}", DoctorFirstName, DoctorLastName); } }

        public string DoctorProfilePic { get; set; }


        public string CustomerSNSEndPointArn { get; set; }

        public string CustomerSNSVoIPEndPointArn { get; set; }


        public string DoctorSNSEndPointArn { get; set; }

        public string DoctorSNSVoIPEndPointArn { get; set; }

        public string CustomerUserName { get; set; }

        public string DoctorUserName { get; set; }

        public int UnreadMessagesCount { get; set; }

        public string OpenTokSessionId { get; set; }

        public string OpenTokSessionToken { get; set; }
    }
}
