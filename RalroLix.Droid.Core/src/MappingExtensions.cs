/*
 * Turns the service's doctor profile DTO into view models. The profile and each section are copied
 * by ServiceStack's ConvertTo, which fills properties by matching names. The item lists are
 * rebuilt by hand because their elements are interfaces, and the concrete type must be chosen per
 * item. The profile converter calls the section converter for each section, and that converter
 * calls ConvertSectionItemsPolymorphic for the section's items.
 */
using System;
using System.Collections.Generic;
using RalroLix.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace RalroLix.Droid.Core
{
	public static class MappingExtensions
	{
        public static DoctorProfileViewModel ToViewModel(this DoctorProfileDto from)
		{
			var returnViewModel = from.ConvertTo<DoctorProfileViewModel>();
            // from.Sections must not be null, because ConvertAll is called on it directly.
            returnViewModel.Sections = from.Sections.ConvertAll((q) => q.ToViewModel());
			return returnViewModel;
		}

		/// <summary>
		/// A plain static helper that does the same per-element conversion as the profile mapping;
		/// a null list throws.
		/// </summary>
		public static List<IProfileSectionViewModel> ToViewModel(List<IProfileSectionDto> from)
		{
			return from.ConvertAll((q) => q.ToViewModel());
		}

		public static IProfileSectionViewModel ToViewModel(this IProfileSectionDto from)
		{
			var returnViewModel = from.ConvertTo<ProfileSectionViewModel>();
			// Items replaces whatever ConvertTo put there with concrete item view models.
			returnViewModel.Items = ConvertSectionItemsPolymorphic(from.Items);
			return returnViewModel;
		}

		/// <summary>
		/// Picks the view model by the item's runtime type, testing the four DTO types in order.
		/// Items of any other type are skipped, so the result can be shorter than the input. A null
		/// list throws at the foreach.
		/// </summary>
		public static List<ISectionItemViewModel> ConvertSectionItemsPolymorphic(List<ISectionItemDto> originalItems)
		{
			var newItems = new List<ISectionItemViewModel>();
			foreach (var item in originalItems)
			{
				if (item is DefaultSectionItemDto)
				{
					var original = item.ConvertTo<DefaultSectionItemDto>();
					// Only Id and Title are set; CellClass and the two flags keep their defaults.
					var convertedItem = new DefaultSectionItemViewModel();
					convertedItem.Id = item.Id;
					convertedItem.Title = original.Title;
					newItems.Add(convertedItem);
				}
				else if (item is MediaIntroSectionItemDto)
				{
					var original = item.ConvertTo<MediaIntroSectionItemDto>();
					var convertedItem = new MediaIntroSectionItemViewModel();
					convertedItem.Id = item.Id;
					convertedItem.MediaItemS3Key = original.MediaItemS3Key;
					convertedItem.MediaItemThumbS3Key = original.MediaItemThumbS3Key;
					newItems.Add(convertedItem);

				}
				else if (item is PracticeDetailSectionItemDto)
				{
					var original = item.ConvertTo<PracticeDetailSectionItemDto>();
					var convertedItem = new PracticeDetailSectionItemViewModel();
					convertedItem.Id = item.Id;
					convertedItem.Latitude = original.Latitude;
					convertedItem.Longitude = original.Longitude;
					convertedItem.PointOfInterestTitle = original.PointOfInterestTitle;
					convertedItem.Address = original.Address;
					newItems.Add(convertedItem);
				}
				else if (item is TestimonialSectionItemDto)
				{
					var original = item.ConvertTo<TestimonialSectionItemDto>();
					var convertedItem = new TestimonialSectionItemViewModel();
					convertedItem.Id = item.Id;
					// When both name parts are null or empty, the localized "ZallariaMember" text
					// is used instead.
					if (string.IsNullOrEmpty(original.FirstName) && string.IsNullOrEmpty(original.LastName))
					{
						convertedItem.Name = Globalization.LocalizedString("ZallariaMember");
					}
					else
					{
						// Example: FirstName "X" with a null LastName formats as "Dr. X ", and
						// Trim removes the trailing space.
						convertedItem.Name = string.Format("Dr. {0} {1}", original.FirstName, original.LastName).Trim();
					}
					convertedItem.Testimonial = original.RecommendationText;
					convertedItem.ProfilePic = original.ProfilePic;
					convertedItem.DocId = original.DocId;
					convertedItem.CreatedDate = original.CreatedDate;
					newItems.Add(convertedItem);
				}

			}
			return newItems;
		}
	}
}
