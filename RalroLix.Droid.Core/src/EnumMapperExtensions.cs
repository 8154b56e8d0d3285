/*
 * Converts the app-side section type and edit mode enums to the DTO enums of the service model.
 * Each value is mapped by an explicit switch rather than a numeric cast, so the mapping does not
 * depend on the two enum sets sharing numeric values.
 */
using RalroLix.Backend.Service.ServiceModel.Types;

namespace RalroLix.Droid.Core
{
	public static class EnumMapperExtensions
	{
		/// <summary>
		/// Covers fourteen section types, each mapped to the DTO value of the same name. Any other
		/// value, including a member added to DoctorProfileSectionTypes without a case here, falls
		/// through to the -1 cast below.
		/// </summary>
		public static DoctorProfileSectionTypesDTO ToDto(this DoctorProfileSectionTypes viewModel)
		{
			switch (viewModel)
			{
				case DoctorProfileSectionTypes.AboutMe:
					{
						return DoctorProfileSectionTypesDTO.AboutMe;
					}
				case DoctorProfileSectionTypes.Specialties:
					{
						return DoctorProfileSectionTypesDTO.Specialties;
					}
				case DoctorProfileSectionTypes.Education:
					{
						return DoctorProfileSectionTypesDTO.Education;
					}
				case DoctorProfileSectionTypes.Jobs:
					{
						return DoctorProfileSectionTypesDTO.Jobs;
					}
				case DoctorProfileSectionTypes.Experience:
					{
						return DoctorProfileSectionTypesDTO.Experience;
					}
				case DoctorProfileSectionTypes.Awards:
					{
						return DoctorProfileSectionTypesDTO.Awards;
					}
				case DoctorProfileSectionTypes.Affiliations:
					{
						return DoctorProfileSectionTypesDTO.Affiliations;
					}
				case DoctorProfileSectionTypes.Practice:
					{
						return DoctorProfileSectionTypesDTO.Practice;
					}
				case DoctorProfileSectionTypes.Recommendations:
					{
						return DoctorProfileSectionTypesDTO.Recommendations;
					}
				case DoctorProfileSectionTypes.Languages:
					{
						return DoctorProfileSectionTypesDTO.Languages;
					}
				case DoctorProfileSectionTypes.Publications:
					{
						return DoctorProfileSectionTypesDTO.Publications;
					}
				case DoctorProfileSectionTypes.Photo:
					{
						return DoctorProfileSectionTypesDTO.Photo;
					}
				case DoctorProfileSectionTypes.MediaIntro:
					{
						return DoctorProfileSectionTypesDTO.MediaIntro;
					}
				case DoctorProfileSectionTypes.Availability:
					{
						return DoctorProfileSectionTypesDTO.Availability;
					}
			}
			// The -1 cast yields DoctorProfileSectionTypesDTO.Default.
			return (DoctorProfileSectionTypesDTO)(-1);
		}
		/// <summary>
		/// Every value other than Edit, including undefined ones, maps to New.
		/// </summary>
		public static EditModeDto ToDto(this EditMode viewModel)
		{
			// Example: EditMode.Edit gives EditModeDto.Edit, while (EditMode)99 matches neither
			// case and reaches the New fallback.
			switch (viewModel)
			{
				case EditMode.New:
					{
						return EditModeDto.New;
					}
				case EditMode.Edit:
					{
						return EditModeDto.Edit;
					}
			}
			return EditModeDto.New;
		}
	}
}
