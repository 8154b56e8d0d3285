/*
 * Defines the request and response shapes for the checkout flow: product details with the buyer's
 * payment options, promo-code checks, purchase, wire-transfer sender details, refunds and payment
 * history. ServiceStack binds each routed request class to its path and verb. Where a class
 * implements IReturn, typed clients learn which response class comes back. ProductInfoResponse
 * nests ProductInfo and UserPaymentMethods, which in turn holds CreditCardDto and the SMS and
 * wire-transfer method types. ProductPurchaseRequest carries payment flags plus price and promo
 * fields that mirror values in the info and promo-code responses, but nothing in these types links
 * or checks those values against each other.
 */
using ServiceStack;
using System;
using System.Collections.Generic;
using RalroLix.Backend.Service.ServiceModel.Types;
using RalroLix.Backend.Service.ServiceModel.PaymentGateway;

namespace RalroLix.Backend.Service.ServiceModel
{
    /// <summary>
    /// Holds only the holder name, BIN, last four digits, expiry month and year, and brand, all as
    /// strings; this type has no field for a full card number.
    /// </summary>
    public class CreditCardDto
    {
        public int Id { get; set; }
        public int UserAuthId { get; set; }
        public string CardHolder { get; set; }
        public string CardBin { get; set; }
        public string CardLast4Digits { get; set; }
        public string CardExpiryMonth { get; set; }
        public string CardExpiryYear { get; set; }
        public string CardBrand { get; set; }
    }

    /// <summary>
    /// On this GET route, properties are filled from the query string. Ints that are left out
    /// arrive as 0 and bools as false.
    /// </summary>
    [Route("/ProductInfo/", Verbs="GET")]
    public class ProductInfoRequest : IReturn<ProductInfoResponse>
    {
        public int BuyerUserAuthId { get; set; }

        /// <summary>
        /// ProductSellerUserAuthId is a plain int that reads 0 when not sent, so this boolean
        /// travels beside it as a separate indicator.
        /// </summary>
        public bool ProductSellerChosen { get; set; }
        public int ProductSellerUserAuthId { get; set; }
        public int ProductId { get; set; }
        public int ParentConsultationId { get; set; }
        public bool FetchBasicProductInfoOnly { get; set; }
        /// <summary>
        /// Meta is not initialised here, so it stays null unless the caller sends it.
        /// </summary>
        public Dictionary<string, string> Meta { get; set; }
    }

    public class ProductInfoResponse
    {
        public ResponseStatus ResponseStatus { get; set; }
        public int UserAuthId { get; set; }
        public ProductInfo ProductInfo { get; set; }
        public UserPaymentMethods UserPaymentMethods { get; set; }
    }

    public class UserPaymentMethods
    {
        /// <summary>
        /// A single-precision float, so the balance carries only about seven significant digits.
        /// </summary>
        public float RalroLixCreditBalance { get; set; }
        public CreditCardDto CreditCard { get; set; }
        public SMSPaymentMethod SMSPaymentMethod { get; set; }
        public WireTransferPaymentMethod WireTransferMethod { get; set; }
    }

    public class WireTransferPaymentMethod
    {
        public bool isPaymentMehodEnabled { get; set; }
        public string CompanyWireTransferInfoHTML { get; set; }
    }
    /// <summary>
    /// Implements IReturn, so typed clients expect WireTransferSenderInfoSaveResponse back. That
    /// response's IHasResponseStatus lets ServiceStack fill ResponseStatus when the service throws.
    /// </summary>
    [Route("/Payment/WireTransfer/", Verbs = "POST")]
    public class WireTransferSenderInfoSaveRequest: IReturn<WireTransferSenderInfoSaveResponse>
    {
        public int UserAuthId { get; set; }
        public int ProductId { get; set; }
        public string SenderFullName { get; set; }
        public string SenderBankName { get; set; }
    }
    public class WireTransferSenderInfoSaveResponse : IHasResponseStatus
    {
        public bool Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
    public class ProductInfo
    {
        public ProductTypes ProductType { get; set; }
        public string ProductTitle { get; set; }
        public string ProductTitle_ar { get; set; }
        public string ProductDescription { get; set; }
        public int ProductId { get; set; }
        public string TP_ProductId { get; set; }
        public string TP_SubscriptionPlanId { get; set; }
        public bool isSubscriptionProudct { get; set; }
        public bool EnableSubscriptionFreeTrial { get; set; }
        public bool ForSubscribersOnlyProudct { get; set; }
        public int ProductSellerId { get; set; }
        /// <summary>
        /// ProductPrice, PromotionDiscountPercentage and ProductFinalPrice are stored
        /// independently; this type does not compute the final price from the other two.
        /// </summary>
        public float ProductPrice { get; set; }
        public bool ProductInPromotion { get; set; }
        public float PromotionDiscountPercentage { get; set; }
        public string PromotionTitle { get; set; }
        public string PromotionDescription { get; set; }
        public float ProductFinalPrice { get; set; }
        public bool UserCantBenefitFromProductPromotion { get; set; }
        public string UserCantBenefitFromProductPromotionReason { get; set; }
    }
        
    /// <summary>
    /// The payment choices (credit card, credit balance, SMS) are independent booleans, so nothing
    /// in this type stops more than one of them from being true at once.
    /// </summary>
    [Route("/ProductPurchase/", Verbs = "POST")]
    public class ProductPurchaseRequest
    {
        public int BuyerUserAuthId { get; set; }

        /// <summary>
        /// Nullable, so a purchase can leave the seller out entirely, unlike the plain int seller
        /// id in ProductInfoRequest, which defaults to 0.
        /// </summary>
        public int? SellerUserAuthId { get; set; }

        public ProductTypes ProductType { get; set; }

        public int ProductId { get; set; }

        /// <summary>
        /// The caller computes this price and sends it in. The type does no arithmetic and does not
        /// check it against ProductFinalPrice.
        /// </summary>
        public float TotalCalculatedPrice { get; set; }

        public bool PromoCodeApplied { get; set; }

        public string PromoCode { get; set; }

        public int PromoId { get; set; }

        public bool IgnoreProductPromotion { get; set; }

        //Payment Method
        public bool UseCreditCard { get; set; }
        public int CreditCardId { get; set; }

        public bool UseRalroLixCredit { get; set; }

        public float RalroLixCreditBalance { get; set; }

        public bool UseSMSPayment { get; set; }

        public bool isSubscription { get; set; }

        // Used if direct bill is selected
        public DirectSMSPaymentConfirmationRequest SMSDirectBillingInfo { get; set; }

        /// <summary>
        /// Separate from SMSDirectBillingInfo; either, both or neither may be sent, and an unsent
        /// one stays null.
        /// </summary>
        public SMSPaymentSubscriptionConfirmationRequest SMSSubscriptionPaymentInfo { get; set; } 
        public int ParentConsultationId { get; set; }
        public Dictionary<string, string> Meta { get; set; }
    }

    public class ProductPurchaseResponse
    {
        public bool Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
        /// <summary>
        /// A flag kept apart from Result, so the response can mark an SMS payment error on its own.
        /// </summary>
        public bool SmsPaymentError { get; set; }
        public ConsultationSessionDto ConsultationProduct { get; set; }
        public UserSubscriptionDto SubscriptionResult { get; set; }
    }

    public class UserSubscriptionDto
    {
        public int UserAuthId { get; set; }
        public bool isSubscriber { get; set; }
        public int SubscriptionId { get; set; }
        public string SubscriptionStatus { get; set; }
        public bool isSubscriptionActive { get; set; }
        public bool CanUseSubscriptionBenefits { get; set; }
        public string PaymentMethod { get; set; }
        /// <summary>
        /// These DateTime fields are non-nullable, so each reads DateTime.MinValue when no date has
        /// been set.
        /// </summary>
        public DateTime SubscriptionDate { get; set; }
        public DateTime NextBillingDate { get; set; }
        public DateTime LastBillingDate { get; set; }
        public bool DidConsumeAFreeTrialBefore { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// A GET route, so PromoCode, BuyerUserAuthId, ProductId and IgnoreProductPromotion travel in
    /// the query string.
    /// </summary>
    [Route("/ProductInfo/PromoCode/Apply", Verbs = "GET")]
    public class ApplyPromoCodeRequest :IReturn<ApplyPromoCodeResponse>
    {
        public string PromoCode { get; set; }
        public int BuyerUserAuthId { get; set; }
        public int ProductId { get; set; }
        public Dictionary<string, string> Meta { get; set; }
        public bool IgnoreProductPromotion { get; set; }
    }
    public class ApplyPromoCodeResponse
    {
        public ResponseStatus ResponseStatus { get; set; }
        public PromoCodeValidationResult Result { get; set; }
        public Dictionary<string, string> Meta { get; set; }

    }
    /// <summary>
    /// Echoes the promo code, buyer id and product id back alongside the validation outcome, so the
    /// result can be matched to its request.
    /// </summary>
    public class PromoCodeValidationResult
    {
        public string PromoCode { get; set; }
        public bool isValidPromoCode { get; set; }
        public string ErrorMsg { get; set; }
        public int PromotionId { get; set; }
        public float PromotionDiscountPercentage { get; set; }
        public int PromotionRedeemCount { get; set; }
    
        public int BuyerUserAuthId { get; set; }
        public int ProductId { get; set; }

    }

    /// <summary>
    /// Has no Route attribute and no IReturn marker, so no URL path is attached to it here.
    /// </summary>
    public class RefundProductRequest
    {
        public int OrderItemId { get; set; }
        public int BuyerUserAuthId { get; set; }
        public int SellerUserAuthId { get; set; }
        public bool NotifyCustomer { get; set; }
        public bool NotifyDoctor { get; set; }
        public RefundReason RefundReason { get; set; }
        public string RefundReasonFriendly { get; set; }
    }

    public class RefundProductResponse
    {
        public ResponseStatus ResponseStatus { get; set; }
        public bool Result { get; set; }
        public Dictionary<string, string> Meta { get; set; }
    }

    /// <summary>
    /// The second positional argument of Route is the verb list, here GET only.
    /// </summary>
    [Route("/Payment/History/", "GET")]
    public class TransactionHistoryRequest : IReturn<TransactionHistoryResponse>
    {
        public int UserId { get; set; }
        public Dictionary<string, string> Meta { get; set; }
    }

    public class TransactionHistoryResponse : IHasResponseStatus
    {
        public List<TransactionHistoryDto> Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
