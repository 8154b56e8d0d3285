/*
 * Plain-text section item that ConvertSectionItemsPolymorphic builds from a DefaultSectionItemDto.
 */
using RalroLix.Backend.Service.ServiceModel.Types;
using Java.Lang;

namespace RalroLix.Droid.Core
{
	public class DefaultSectionItemViewModel : IDefaultSectionItemViewModel
	{
		public int Id { get; set; }
		public string Title { get; set; }
		public string CellClass { get; set; }
		public bool isAddNewItem { get; set; }
		public bool isEmptyItem { get; set; }
		public DefaultSectionItemViewModel()
		{
		}
		/// <summary>
		/// Id and CellClass are ignored: two items match when their add-new flags and titles match,
		/// and two null titles count as matching.
		/// </summary>
		public bool Equals(DefaultSectionItemViewModel obj)
		{
			if (obj == null)
				return false;
			return isAddNewItem == obj.isAddNewItem && Title == obj.Title;
		}
    }
}
