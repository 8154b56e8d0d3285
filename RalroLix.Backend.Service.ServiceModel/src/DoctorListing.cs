/*
 * Request and response types for listing doctors filtered by primary specialty and medical
 * category, and for listing medical categories with no parameters. Both responses wrap their list
 * in Result and expose ResponseStatus for ServiceStack's error reporting.
 */
using ServiceStack;
using System.Collections.Generic;
using RalroLix.Backend.Service.ServiceModel.Types;

namespace RalroLix.Backend.Service.ServiceModel
{
    [Route("/DoctorsListings/", Verbs = "GET")]
    public class DoctorsListings : IReturn<DoctorsListingsResponse>
    {
        public int PrimarySpecialtyId { get; set; }
        public int MedicalCategoryId { get; set; }
    }
    
    public class DoctorsListingsResponse : IHasResponseStatus
    {
        public List<DoctorListingDto> Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/MedicalCategoriesListing/", Verbs = "GET")]
    public class MedicalCategoryListing : IReturn<MedicalCategoryListingResponse>
    {
    }

    public class MedicalCategoryListingResponse : IHasResponseStatus
    {
        public List<MedicalCategoryDto> Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
