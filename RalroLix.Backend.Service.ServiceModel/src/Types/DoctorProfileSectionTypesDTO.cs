/*
 * Kinds of doctor profile section. The explicit Default = -1 shifts the implicit numbering, so
 * AboutMe is 0 and the count runs up to Availability at 13.
 */
namespace RalroLix.Backend.Service.ServiceModel.Types
{
    public enum DoctorProfileSectionTypesDTO
    {
        Default = -1,
        AboutMe,
        Specialties,
        Education,
        Jobs,
        Experience,
        Awards,
        Affiliations,
        Practice,
        Recommendations,
        Languages,
        Publications,
        Photo,
        MediaIntro,
        Availability
    }
}
