/*
 * Base of each section item interface here, giving every item an integer Id.
 */
namespace RalroLix.Backend.Service.ServiceModel.Types
{
    public interface ISectionItemDto
    {
        int Id { get; set; }
    }
}
