// A practice's place in the doctor's profile: the address and its map point (coordinates kept as text, as the server sends them).
namespace RalroLix.Droid.Core
{
	public class PracticeDetailSectionItemViewModel : ISectionItemViewModel
	{
		public int Id { get; set; }
		public string CellClass { get; set; }
		public bool isAddNewItem { get; set; }
		public bool isEmptyItem { get; set; }
		public string Latitude { get; set; }
		public string Longitude { get; set; }
		public string PointOfInterestTitle { get; set; }
		public string Address { get; set; }
	}
}
