/*
 * Carries one edit to a doctor profile section item; its SectionType and Mode enums have ToDto
 * mappings in EnumMapperExtensions.
 */
using RalroLix.Backend.Service.ServiceModel.Types;

namespace RalroLix.Droid.Core
{
	public class DoctorProfileEditItemViewModel
	{
		public int OriginatorUserId { get; set; }
		public int DocId { get; set; }
		public DoctorProfileSectionTypes SectionType { get; set; }
		public int? ItemId { get; set; }
		public string ItemValue { get; set; }
		public string ItemAdditionalValue { get; set; }
		public EditMode Mode { get; set; }
		/// <summary>
		/// Leaves out OriginatorUserId and ItemAdditionalValue; a null ItemId prints as an empty
		/// string.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[DoctorProfileEditItemViewModel: DocId={0}, SectionType={1}, ItemId={2}, ItemValue={3}, Mode={4}]", DocId, SectionType, ItemId, ItemValue, Mode);
		}
	}
}
