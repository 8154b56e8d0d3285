/*
 * One version of a privacy notice together with all its display texts, such as summary, full text,
 * button labels, popup, chatbot, update, onboarding, settings, link and error texts, and whether
 * accepting it is mandatory. UserPrivacySettings pairs one notice version with the user's accepted
 * flag.
 */
using System;
using ServiceStack.DataAnnotations;

namespace RalroLix.Backend.Service.ServiceModel.Types.Valrolio
{
    public class ValrolioPrivacyNotice
    {
        public string NoticeVersionId { get; set; }
        public string Version { get; set; }
        public string NoticeId { get; set; }
        public string Title { get; set; }
        public string Summary { get; set; }
        public string LongText { get; set; }
        public string AcceptButtonText { get; set; }
        public string DeclineButtonText { get; set; }
        public string ReadMoreButtonText { get; set; }
        public string PopupTitle { get; set; }
        public string PopupText { get; set; }
        public string ChatbotText { get; set; }
        public string UpdateTitle { get; set; }
        public string UpdateText { get; set; }
        public string OnBoardingText { get; set; }
        public string SettingsText { get; set; }
        public string LinkText { get; set; }
        public string ErrorTitle { get; set; }
        public string ErrorText { get; set; }
        /// <summary>
        /// These timestamps stay strings as received and are not parsed into DateTime.
        /// </summary>
        public string CreatedAt { get; set; }
        public string DeletedAt { get; set; }
        public bool Mandatory { get; set; }
    }

    public class UserPrivacySettings
    {
        public bool Accepted { get; set; }
        public ValrolioPrivacyNotice NoticeVersion { get; set; }
    }
}
