/*
 * Holds a doctor's profile for display, with many text fields paired with an _ar variant.
 * MappingExtensions.ToViewModel fills it from DoctorProfileDto through ServiceStack's ConvertTo,
 * which matches properties by name, and then replaces Sections with converted section view models.
 */
using System;
using System.Collections.Generic;
using RalroLix.Backend.Service.ServiceModel.Types;
using Java.Lang;

namespace RalroLix.Droid.Core
{
	public class DoctorProfileViewModel
	{
		/// <summary>
		/// Property names here must keep matching the DTO's names, because ConvertTo leaves a
		/// property with no matching name at its default.
		/// </summary>
		public int Id { get; set; }
		public string FirstName { get; set; }
		public string FirstName_ar { get; set; }
		public string LastName { get; set; }
		public string LastName_ar { get; set; }
		public string Title { get; set; }
		public string SpecialtyTitle { get; set; }
		public string SpecialtyTitle_ar { get; set; }
		public string AboutMe { get; set; }
		public string Credentials { get; set; }
		public string CountryCountryName_en { get; set; }
		public string CountryCountryName_ar { get; set; }
		public string CityCityName_en { get; set; }
		public string CityCityName_ar { get; set; }
		/// <summary>
		/// Nullable, so a missing coordinate stays null instead of becoming 0.
		/// </summary>
		public decimal? LocationMapLongitude { get; set; }
		public decimal? LocationMapLatitude { get; set; }
		public string Affiliations { get; set; }
		public string Experience { get; set; }
		public string Awards { get; set; }
		public int? NationalityId { get; set; }
		public string Gender { get; set; }
		public DateTime? Birthdate { get; set; }
		public sbyte? Featured { get; set; }
		public string ProfilePic { get; set; }
		public int Score { get; set; }
		public string WorksAt { get; set; }
		public bool isFavourite { get; set; }
		public int Rating { get; set; }
		public int ConsultationProductId { get; set; }
        public int SubscribersConsultationProductId { get; set; }
		public int FollowupProductId { get; set; }
        public int SubscribersFollowupProductId { get; set; }
		public bool isPremium { get; set; }
		public bool EnableFollowUpRequest { get; set; }
		public int PrimarySpecialtyId { get; set; }
		public int AvailabilityId { get; set; }
		public bool AvailabilityAcceptsNewConsults { get; set; }
		public bool AvailabilityFlagWithOnlineIcon { get; set; }
		public string AvailabilityStatusColor { get; set; }
		public string AvailabilityStatusTitleDoctor { get; set; }
		public string AvailabilityStatusTitleDoctor_ar { get; set; }
		public string AvailabilityStatusTitleUser { get; set; }
		public string AvailabilityStatusTitleUser_ar { get; set; }
		public bool DesignateAsDoctor { get; set; }
		public ProfileDisplayMode Mode { get; set; }
		/// <summary>
		/// Each item's concrete type in these sections is chosen in
		/// MappingExtensions.ConvertSectionItemsPolymorphic.
		/// </summary>
		public List<IProfileSectionViewModel> Sections { get; set; }
		/// <summary>
		/// Starts Sections as an empty list, so a model built directly rather than mapped does not
		/// begin with null Sections.
		/// </summary>
		public DoctorProfileViewModel()
		{
            Sections = new List<IProfileSectionViewModel>();
		}
	}
}
