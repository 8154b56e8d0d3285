/*
 * Testimonial section item that ConvertSectionItemsPolymorphic builds from a
 * TestimonialSectionItemDto; that method also formats Name.
 */
using System;
using RalroLix.Backend.Service.ServiceModel.Types;
using Java.Lang;

namespace RalroLix.Droid.Core
{
	public class TestimonialSectionItemViewModel : ISectionItemViewModel
	{
		public int Id { get; set; }
		public int DocId { get; set; }
		public string Name { get; set; }
		public string Testimonial { get; set; }
		public DateTime CreatedDate { get; set; }
        public string ProfilePic { get; set; }
		public bool isAddNewItem { get; set; }
		public bool isEmptyItem { get; set; }
		/// <summary>
		/// Read-only and always empty, unlike the settable CellClass on DefaultSectionItemViewModel
		/// and MediaIntroSectionItemViewModel.
		/// </summary>
		public string CellClass { get { return ""; } }

		public TestimonialSectionItemViewModel()
		{

		}
	}
}
