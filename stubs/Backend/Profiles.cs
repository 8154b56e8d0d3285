// The local backend's doctor profiles: profile sections and their items, the category and doctor listings, availability status types and the contact-centre worker's activity.
using System;
using System.Collections.Generic;
using System.Linq;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Backend
{
	/// <summary>What a doctor's profile shows beyond the account.</summary>
	public class DoctorDetails
	{
		public int DocId { get; set; }
		public int Rating { get; set; }
		public bool DesignateAsDoctor { get; set; } = true;
		public int AvailabilityId { get; set; }
	}

	/// <summary>One item of a profile section; Value is its text (a recommendation's text, a practice's address), AdditionalValue a media thumbnail or a practice's "latitude,longitude".</summary>
	public class ProfileItem
	{
		public int Id { get; set; }
		public int DocId { get; set; }
		public DoctorProfileSectionTypesDTO Section { get; set; }
		public string Value { get; set; }
		public string AdditionalValue { get; set; }
		public int OriginatorUserId { get; set; }
		public DateTime Created { get; set; }
	}

	public partial class State
	{
		public List<DoctorDetails> DoctorDetails { get; set; } = new List<DoctorDetails>();
		/// <summary>The sections a profile shows, in order, with their titles.</summary>
		public List<ProfileSectionDto> ProfileSections { get; set; } = new List<ProfileSectionDto>();
		public List<ProfileItem> ProfileItems { get; set; } = new List<ProfileItem>();
		public List<AvailabilityStatusTypeDto> AvailabilityStatusTypes { get; set; } = new List<AvailabilityStatusTypeDto>();
	}

	public partial class Services
	{
		static Account Doctor(State state, int id) => state.Accounts.FirstOrDefault(a => a.Id == id && a.Role == "Doctor");

		static DoctorDetails Details(State state, int docId) => state.DoctorDetails.FirstOrDefault(d => d.DocId == docId) ?? new DoctorDetails { DocId = docId };

		static MedicalSpecialty Specialty(State state, Account doctor) => state.MedicalSpecialties.FirstOrDefault(s => s.Id == doctor.PrimarySpecialtyId) ?? new MedicalSpecialty();

		/// <summary>The worker activity a status type stands for: online and taking consultations is idle (available), online only is busy, else offline.</summary>
		static ActivityStatus ActivityOf(AvailabilityStatusTypeDto type) => !type.FlagWithOnlineIcon ? ActivityStatus.Offline : type.AcceptsNewConsults ? ActivityStatus.Idle : ActivityStatus.Busy;

		static DoctorListingDto Listing(State state, Account doctor)
		{
			var details = Details(state, doctor.Id);
			var specialty = Specialty(state, doctor);
			return new DoctorListingDto
			{
				Id = doctor.Id, FirstName = doctor.FirstName, FirstName_ar = doctor.FirstName_ar, LastName = doctor.LastName, LastName_ar = doctor.LastName_ar,
				PrimarySpecialtyId = doctor.PrimarySpecialtyId, SpecialtyTitle = specialty.Title, SpecialtyTitle_ar = specialty.Title_ar,
				DesignateAsDoctor = details.DesignateAsDoctor, ProfilePic = doctor.ProfilePic, Rating = details.Rating, AvailabilityId = details.AvailabilityId,
				AvailabilityStatusColor = state.AvailabilityStatusTypes.FirstOrDefault(t => t.Id == details.AvailabilityId)?.StatusColor
			};
		}

		static List<DoctorListingDto> Listings(State state, Func<Account, bool> where) => state.Accounts.Where(a => a.Role == "Doctor" && where(a))
			.Select(a => Listing(state, a)).OrderByDescending(d => d.Rating).ThenBy(d => d.Id).ToList();

		static ISectionItemDto ItemDto(State state, ProfileItem item)
		{
			switch (item.Section)
			{
				case DoctorProfileSectionTypesDTO.MediaIntro:
					return new MediaIntroSectionItemDto { Id = item.Id, MediaItemS3Key = item.Value, MediaItemThumbS3Key = item.AdditionalValue };
				case DoctorProfileSectionTypesDTO.Practice:
					var at = (item.AdditionalValue ?? "").Split(',');
					return new PracticeDetailSectionItemDto { Id = item.Id, Address = item.Value, PointOfInterestTitle = item.Value, Latitude = at.Length == 2 ? at[0].Trim() : null, Longitude = at.Length == 2 ? at[1].Trim() : null };
				case DoctorProfileSectionTypesDTO.Recommendations:
					var by = state.Accounts.FirstOrDefault(a => a.Id == item.OriginatorUserId);
					return new TestimonialSectionItemDto
					{
						Id = item.Id, RecommendationText = item.Value, RecommenderFullName = by == null ? null : by.FirstName + " " + by.LastName,
						FirstName = by?.FirstName, LastName = by?.LastName, ProfilePic = by?.ProfilePic, DocId = item.OriginatorUserId, CreatedDate = item.Created
					};
				default:
					return new DefaultSectionItemDto { Id = item.Id, Title = item.Value };
			}
		}

		public object Handle(DoctorProfile request, Call call)
		{
			var doctor = request.Id != 0 ? Doctor(call.State, request.Id)
				: !string.IsNullOrEmpty(request.Username) ? call.State.Accounts.FirstOrDefault(a => a.Role == "Doctor" && Same(a.UserName, request.Username))
				: Doctor(call.State, call.User.Id);
			if (doctor == null)
				throw new HttpError(404, "NotFound", "No doctor has this id or user name");
			var details = Details(call.State, doctor.Id);
			var specialty = Specialty(call.State, doctor);
			var status = call.State.AvailabilityStatusTypes.FirstOrDefault(t => t.Id == details.AvailabilityId) ?? new AvailabilityStatusTypeDto();
			return new DoctorProfileResponse
			{
				Result = new DoctorProfileDto
				{
					Id = doctor.Id, FirstName = doctor.FirstName, FirstName_ar = doctor.FirstName_ar, LastName = doctor.LastName, LastName_ar = doctor.LastName_ar,
					SpecialtyTitle = specialty.Title, SpecialtyTitle_ar = specialty.Title_ar, PrimarySpecialtyId = doctor.PrimarySpecialtyId,
					CountryCountryName_en = doctor.Country, CountryCountryName_ar = doctor.Country_ar, CityCityName_en = doctor.City,
					Gender = doctor.Gender, Birthdate = doctor.Birthdate, ProfilePic = doctor.ProfilePic, Rating = details.Rating, DesignateAsDoctor = details.DesignateAsDoctor,
					AvailabilityId = status.Id, AvailabilityAcceptsNewConsults = status.AcceptsNewConsults, AvailabilityFlagWithOnlineIcon = status.FlagWithOnlineIcon,
					AvailabilityStatusColor = status.StatusColor, AvailabilityStatusTitleDoctor = status.StatusTitleDoctor, AvailabilityStatusTitleDoctor_ar = status.StatusTitleDoctor_ar,
					AvailabilityStatusTitleUser = status.StatusTitleUser, AvailabilityStatusTitleUser_ar = status.StatusTitleUser_ar,
					Sections = call.State.ProfileSections.Select(s => (IProfileSectionDto)new ProfileSectionDto
					{
						Type = s.Type, ViewTitle = s.ViewTitle, ViewTitle_ar = s.ViewTitle_ar, EditTitle = s.EditTitle, EditTitle_ar = s.EditTitle_ar, ExamplesText = s.ExamplesText,
						IsEditable = s.IsEditable, MultiValued = s.MultiValued, AddNewItemText = s.AddNewItemText, AddNewItemText_ar = s.AddNewItemText_ar,
						EmptySectionText = s.EmptySectionText, EmptySectionText_ar = s.EmptySectionText_ar,
						Items = call.State.ProfileItems.Where(i => i.DocId == doctor.Id && i.Section == s.Type).OrderBy(i => i.Id).Select(i => ItemDto(call.State, i)).ToList()
					}).ToList()
				}
			};
		}

		/// <summary>A doctor edits the own profile; a recommendation is the one item another doctor adds.</summary>
		public object Handle(UpdateOrInsertProfileSectionItem request, Call call)
		{
			var user = call.User;
			if (Doctor(call.State, request.DocId) == null)
				throw new HttpError(404, "NotFound", "No doctor has this id");
			if (string.IsNullOrWhiteSpace(request.ItemValue))
				throw new HttpError(400, "ValidationException", "The item has no value");
			var recommendation = request.Section == DoctorProfileSectionTypesDTO.Recommendations;
			if (recommendation ? user.Id == request.DocId : user.Id != request.DocId)
				throw new HttpError(403, "Forbidden", recommendation ? "Doctors cannot recommend themselves" : "Only the doctor can edit this profile");
			var items = call.State.ProfileItems;
			var item = request.Mode == EditModeDto.New ? new ProfileItem { Id = items.Select(i => i.Id).DefaultIfEmpty().Max() + 1, DocId = request.DocId, Section = request.Section, OriginatorUserId = user.Id, Created = DateTime.UtcNow }
				: items.FirstOrDefault(i => i.Id == request.ItemId && i.DocId == request.DocId && i.Section == request.Section) ?? throw new HttpError(404, "NotFound", "The profile has no such item");
			if (item.OriginatorUserId != user.Id)
				throw new HttpError(403, "Forbidden", "Only its writer can change this item");
			item.Value = request.ItemValue.Trim();
			item.AdditionalValue = request.ItemAdditionalValue;
			if (request.Mode == EditModeDto.New)
				items.Add(item);
			Console.WriteLine($"[backend] {user.UserName} {(request.Mode == EditModeDto.New ? "added" : "changed")} {request.Section} item {item.Id} of doctor {request.DocId}");
			return new UpdateOrInsertProfileSectionItemResponse();
		}

		public object Handle(DeleteProfileSectionItem request, Call call)
		{
			if (call.User.Id != request.DocId)
				throw new HttpError(403, "Forbidden", "Only the doctor can edit this profile");
			if (call.State.ProfileItems.RemoveAll(i => i.Id == request.ItemId && i.DocId == request.DocId && i.Section == request.Section) == 0)
				throw new HttpError(404, "NotFound", "The profile has no such item");
			Console.WriteLine($"[backend] {call.User.UserName} deleted {request.Section} item {request.ItemId}");
			return new DeleteProfileSectionItemResponse();
		}

		public object Handle(MedicalCategoryListing request, Call call) => new MedicalCategoryListingResponse
		{
			Result = call.State.MedicalCategories.Select(c => new MedicalCategoryDto
			{
				Id = c.Id, Title = c.Title, Title_ar = c.Title_ar, Icon = c.Icon,
				Doctors = Listings(call.State, a => Specialty(call.State, a).CategoryId == c.Id)
			}).ToList()
		};

		public object Handle(DoctorsListings request, Call call) => new DoctorsListingsResponse
		{
			Result = Listings(call.State, a => (request.MedicalCategoryId == 0 || Specialty(call.State, a).CategoryId == request.MedicalCategoryId)
				&& (request.PrimarySpecialtyId == 0 || a.PrimarySpecialtyId == request.PrimarySpecialtyId))
		};

		public object Handle(AvailabilityStatusTypesRequest request, Call call) => new AvailabilityStatusTypesResponse { Result = call.State.AvailabilityStatusTypes };

		public object Handle(WorkerActivityStatus request, Call call)
		{
			var worker = request.UserId != 0 ? call.State.Accounts.FirstOrDefault(a => a.Id == request.UserId) : call.User;
			if (worker == null || !worker.IsContactCenterAgent)
				throw new HttpError(404, "NotFound", "No contact-centre agent has this id");
			return new WorkerActivityStatusResponse { UserName = worker.UserName, ActivityStatus = (ActivityStatus)worker.ContactCenterAgentStatus };
		}

		/// <summary>The signed-in agent's activity; the profile's availability becomes the status type that stands for it.</summary>
		public object Handle(WorkerActivityUpdate request, Call call)
		{
			var worker = call.User;
			if (!worker.IsContactCenterAgent)
				throw new HttpError(403, "Forbidden", "Only contact-centre agents have a worker activity");
			worker.ContactCenterAgentStatus = (int)request.ActivityStatus;
			worker.IsContactCenterAgentOnline = request.ActivityStatus == ActivityStatus.Idle || request.ActivityStatus == ActivityStatus.Busy;
			var type = call.State.AvailabilityStatusTypes.FirstOrDefault(t => ActivityOf(t) == request.ActivityStatus);
			if (type != null)
			{
				if (!call.State.DoctorDetails.Any(d => d.DocId == worker.Id))
					call.State.DoctorDetails.Add(new DoctorDetails { DocId = worker.Id });
				Details(call.State, worker.Id).AvailabilityId = type.Id;
			}
			Console.WriteLine($"[backend] {worker.UserName} is now {request.ActivityStatus}");
			return new WorkerActivityUpdateResponse();
		}
	}
}
