/*
 * Contracts for reading and updating a user's profile and for managing favourite doctors. A single
 * POST class carries UserId, DocId and a Remove flag for changes to favourites, and a separate GET
 * lists a user's favourites as doctor listing entries.
 */
using ServiceStack;
using System.Collections.Generic;
using RalroLix.Backend.Service.ServiceModel.Types;

namespace RalroLix.Backend.Service.ServiceModel
{
    /// <summary>
    /// UserId comes from the path on the first route or the query string on the second, and reads 0
    /// if sent on neither.
    /// </summary>
    [Route("/UserProfile/{UserId}/", Verbs = "GET")]
    [Route("/UserProfile/", Verbs="GET")]
    public class GetUserProfileRequest : IReturn<GetUserProfileResponse>
    {
        public int UserId { get; set; }
        public int MaxResults { get; set; }
        public bool TokensBalanceOnly { get; set; }
    }

    public class GetUserProfileResponse : IHasResponseStatus
    {
        public UserProfileDto Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/UserProfile/", Verbs = "POST")]
    public class UpdateUserProfileRequest : IReturn<UpdateUserProfileResponse>
    {
        /// <summary>
        /// Wraps the whole UserProfileDto in Parameters, and the response returns a UserProfileDto
        /// in Result.
        /// </summary>
        public UserProfileDto Parameters { get; set; }
    }

    public class UpdateUserProfileResponse : IHasResponseStatus
    {
        public UserProfileDto Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/Favourites/", Verbs = "POST")]
    public class InsertFavouriteDoctorRequest : IReturn<InsertFavouriteDoctorResponse>
    {
        public int UserId { get; set; }
        public int DocId { get; set; }
        public bool Remove { get; set; }
    }

    public class InsertFavouriteDoctorResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Only a path route exists, so UserId must be in the URL.
    /// </summary>
    [Route("/Favourites/{UserId}/", Verbs = "GET")]
    public class GetUserFavouriteDoctorsRequest : IReturn<GetUserFavouriteDoctorsResponse>
    {
        public int UserId { get; set; }
        public int MaxResults { get; set; }
    }

    public class GetUserFavouriteDoctorsResponse : IHasResponseStatus
    {
        public List<DoctorListingDto> Results { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
