/*
 * Section item for a location. Longitude and Latitude are strings, not numbers, and sit beside
 * title and address text.
 */
namespace RalroLix.Backend.Service.ServiceModel.Types
{
    public interface IPracticeDetailSectionItemDto : ISectionItemDto
    {       
        string Longitude { get; set; }        
        string Latitude { get; set; }
        string PointOfInterestTitle { get; set; }
        string Address { get; set; }
    }
}
