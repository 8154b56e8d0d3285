/*
 * Section item that adds the recommendation text and the recommender's full name to the inherited
 * Id.
 */
namespace RalroLix.Backend.Service.ServiceModel.Types
{
    public interface ITestimonialSectionItemDto : ISectionItemDto
    {
        string RecommendationText { get; set; }       
        string RecommenderFullName { get; set; }       
    }
}
