/*
 * Media intro section item holding storage keys for the media and its thumbnail;
 * ConvertSectionItemsPolymorphic builds it from a MediaIntroSectionItemDto.
 */
using RalroLix.Backend.Service.ServiceModel.Types;
using Java.Lang;

namespace RalroLix.Droid.Core
{
	public class MediaIntroSectionItemViewModel : ISectionItemViewModel
	{
		public int Id { get; set; }
		public string CellClass { get; set; }
		public bool isAddNewItem { get; set; }
		public bool isEmptyItem { get; set; }
		public string MediaItemS3Key { get; set; }
		public string MediaItemThumbS3Key { get; set; }


		public MediaIntroSectionItemViewModel()
		{
		}
		/// <summary>
		/// Equality uses the media key alone, and two items with null keys match.
		/// </summary>
		public bool Equals(MediaIntroSectionItemViewModel obj)
		{
			if (obj == null)
				return false;
			return obj.MediaItemS3Key == MediaItemS3Key ;
		}
	}
}
