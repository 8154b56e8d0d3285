/*
 * Section item that adds two string keys, one for a media item and one for its thumb.
 */
namespace RalroLix.Backend.Service.ServiceModel.Types
{
    public interface IMediaIntroSectionItemDto : ISectionItemDto
    {
        string MediaItemS3Key { get; set; }       
        string MediaItemThumbS3Key { get; set; }  
    }
}
