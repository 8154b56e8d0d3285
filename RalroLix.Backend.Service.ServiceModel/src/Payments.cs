/*
 * Declares ServiceStack DTOs for charging a user, listing a user's cards and deleting a card, plus
 * a response that carries a user's payment methods with a subscription plan. Each request
 * identifies the user by UserId and passes a Meta string dictionary; most responses pair a Result
 * with a Message and ResponseStatus.
 */
using ServiceStack;
using System.Collections.Generic;
using RalroLix.Backend.Service.ServiceModel.Types;

namespace RalroLix.Backend.Service.ServiceModel
{
    #region Payment Methods
    [Route("/Payment/Charge/", "GET")]
    public class ChargeCustomerRequest : IReturn<ChargeCustomerResponse>
    {
        public int UserId { get; set; }
        /// <summary>
        /// The amount is a string, so binding does no number parsing or validation of its format.
        /// </summary>
        public string Amount { get; set; }
        public Dictionary<string, string> Meta { get; set; }
    }

    public class ChargeCustomerResponse : IHasResponseStatus
    {
        public bool Result { get; set; }
        public string Message { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion Payment Methods

    #region Card Listings
    [Route("/CreditCards/", "GET")]
    public class CreditCardListingRequest : IReturn<CreditCardListingResponse>
    {
        public int UserId { get; set; }
        public Dictionary<string, string> Meta { get; set; }
    }

    public class CreditCardListingResponse : IHasResponseStatus
    {
        /// <summary>
        /// A single CreditCardDto, not a list, despite the listing name.
        /// </summary>
        public CreditCardDto Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
        public string Message { get; set; }
    }

    public class UserPaymentMethodListingResponse : IHasResponseStatus
    {
        public UserPaymentMethods Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
        /// <summary>
        /// Returned next to the payment methods, so one call gives both.
        /// </summary>
        public UserSubscriptionDto SubscriptionPlan { get; set; }
    }
    #endregion Card Listings

    #region Delete Card

    /// <summary>
    /// Same path as the card listing: ServiceStack picks the DTO by verb, so GET /CreditCards/
    /// lists and POST /CreditCards/ deletes the card named by CardId.
    /// </summary>
    [Route("/CreditCards/", "POST")]
    public class DeleteCreditCardRequest : IReturn<DeleteCreditCardResponse>
    {
        public int CardId { get; set; }
        public int UserId { get; set; }
        public Dictionary<string, string> Meta { get; set; }
    }

    public class DeleteCreditCardResponse : IHasResponseStatus
    {
        public string Message { get; set; }
        public bool Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion
}
