/*
 * Request and response contracts for carrier-billed SMS payments and subscriptions, plus
 * credit-card charging of due subscription payments and subscription cancellation. Routed requests
 * bind to ServiceStack endpoints and name their response type through IReturn. In the SMS flow an
 * init request is followed by a confirmation request carrying the PIN and the TransactionId and
 * SubscriptionContractId fields that the init responses return, with an optional PIN resend. Each
 * SMS response has an error flag, a raw integrator message and a friendly message, and
 * UserDisplayErrorMessage picks which one to show. TPay notifications arrive as GET query strings.
 */
using System;
using System.Collections.Generic;
using ServiceStack;

namespace RalroLix.Backend.Service.ServiceModel.PaymentGateway
{
    /// <summary>
    /// Describes how a product can be paid by SMS: the carriers that accept it and the TPay
    /// product, catalog and, when isSubscription is true, subscription plan ids.
    /// </summary>
    public class SMSPaymentMethod
    {
        public List<MobileOperator> SupportedCarriers { get; set; }
        public String TPayProductId { get; set; }
        public String TPayProductCatalog { get; set; }
        public bool isSubscription { get; set; }
        public String TPaySubscriptionPlanId { get; set; }
    }

    /// <summary>
    /// One carrier, identified by operatorCode, the value the requests below send as OperatorCode.
    /// </summary>
    public class MobileOperator
    {
        public string countryCode { get; set; }
        public string countryName { get; set; }
        public string currencyCode { get; set; }
        public string operatorCode { get; set; }
        public string operatorName { get; set; }
        public string InternationalCountryDialCode { get; set; }
    }

    /// <summary>
    /// First step of a one-off SMS charge: it names the user, product, phone number (MSISDN) and
    /// carrier, and the response's TransactionId is the value DirectSMSPaymentConfirmationRequest
    /// carries with the PIN.
    /// </summary>
    [Route("/SMSPayment/DirectBilling/Init", "POST")]
    public class DirectSMSPaymentInitRequest: IReturn<DirectSMSPaymentInitResponse>
    {
        public int UserAuthId { get; set; }
        public string ProductCatalog { get; set; }
        public string ProductId { get; set; }
        public string MSISDN { get; set; }
        public string OperatorCode { get; set; }
        public string OrderInfo { get; set; }
    }

    public class DirectSMSPaymentInitResponse : IHasResponseStatus
    {
        public bool SmsPaymentError { get; set; }
        public string TransactionId { get; set; }
        public string IntegratorErrorMessage { get; set; }
        public string FriendlyErrorMessage { get; set; }

        /// <summary>
        /// Returns FriendlyErrorMessage if it is available, otherwise IntegratorErrorMessage.
        /// Use this attribute to get the user error message to render
        /// </summary>
        public string UserDisplayErrorMessage
        {
            get
            {
                // Null and empty both count as missing: with FriendlyErrorMessage "" and
                // IntegratorErrorMessage "Timeout" the result is "Timeout", and if both are null
                // the result is null.
                if (String.IsNullOrEmpty(FriendlyErrorMessage))
                {
                    return IntegratorErrorMessage;
                }
                else
                {
                    return FriendlyErrorMessage;
                }
            }
        }
        /// <summary>
        /// ServiceStack fills this when the service throws; it is separate from SmsPaymentError,
        /// which is a plain field set by the handler.
        /// </summary>
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Starts an SMS subscription: besides user, product and number it sets the contract window, an
    /// optional free trial, the initial and recurring product ids and a Digest value.
    /// </summary>
    [Route("/SMSPayment/Subscription/Init", "POST")]
    public class SMSPaymentSubscriptionInitRequest: IReturn<SMSPaymentSubscriptionInitResponse>
    {
        public int UserAuthId { get; set; }
        public string ProductCatalog { get; set; }
        public string ProductId { get; set; }
        public string TP_SubscriptionPlanId { get; set; }
        
        public String MSISDN { get; set; }
        public String OperatorCode { get; set; }

        public Boolean EnableFreeTrial { get; set; }
        /// <summary>
        /// These DateTime fields are not nullable, so any that are not sent stay at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ContractStartDate { get; set; }
        public DateTime ContractEndDate { get; set; }

        public String InitialPaymentProductId { get; set; }
        public DateTime InitialPaymentDate { get; set; }

        public String RecurringPaymentProductId { get; set; }

        public String Digest { get; set; }
    }

    public class SMSPaymentSubscriptionInitResponse : IHasResponseStatus
    {
        public bool SmsPaymentError { get; set; }
        public string TransactionId { get; set; }
        /// <summary>
        /// Held as a string here, while SMSPaymentSubscriptionConfirmationResponse and the
        /// cancellation response hold the contract id as a long.
        /// </summary>
        public string SubscriptionContractId { get; set; }
        public string SubscriptionStatus { get; set; }
        /// <summary>
        /// The next payment date is passed on as text and is not parsed into a DateTime.
        /// </summary>
        public string NextPaymentDate { get; set; }
        public string IntegratorErrorMessage { get; set; }
        public string FriendlyErrorMessage { get; set; }

        /// <summary>
        /// Returns FriendlyErrorMessage if it is available, otherwise IntegratorErrorMessage.
        /// Use this attribute to get the user error message to render
        /// </summary>
        public string UserDisplayErrorMessage
        {
            get
            {
                // Same fallback as DirectSMSPaymentInitResponse: a null or empty friendly message
                // hands over to IntegratorErrorMessage unchanged.
                if (String.IsNullOrEmpty(FriendlyErrorMessage))
                {
                    return IntegratorErrorMessage;
                }
                else
                {
                    return FriendlyErrorMessage;
                }
            }
        }
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Unlike the routed subscription init request, this one uses lower-case names, string dates
    /// and a long subscriptionPlanId in place of the string TP_SubscriptionPlanId.
    /// </summary>
    public class SMSWebPaymentSubscriptionInitRequest
    {
        public String customerAccountNumber { get; set; }
        public String msisdn { get; set; }
        public String operatorCode { get; set; }
        public long subscriptionPlanId { get; set; }
        public String initialPaymentproductId { get; set; }
        public String initialPaymentDate { get; set; }
        public bool executeInitialPaymentNow { get; set; }
        public String recurringPaymentproductId { get; set; }
        public String productCatalogName { get; set; }
        public bool executeRecurringPaymentNow { get; set; }
        public String contractStartDate { get; set; }
        public String contractEndDate { get; set; }
        public bool autoRenewContract { get; set; }
        /// <summary>
        /// Nullable, so null means no language was chosen, which is distinct from Auto, the enum's
        /// zero value.
        /// </summary>
        public merchantLanguage? language { get; set; }
        public String redirectURL { get; set; }
        public String signature { get; set; }

        public Boolean EnableFreeTrial { get; set; }
    }

    /// <summary>
    /// Second step of a one-off SMS charge: the PIN, sent with the Transactionid from the init
    /// response and the phone number.
    /// </summary>
    public class DirectSMSPaymentConfirmationRequest
    {
        public String MSISDN { get; set; }
        public String Transactionid { get; set; }
        public String PinCode { get; set; }
    }

    public class DirectSMSPaymentConfirmationResponse
    {
        public bool SmsPaymentError { get; set; }
        public string TransactionId { get; set; }
        /// <summary>
        /// RalroLixTransactionId defaults to 0 when no local transaction is recorded.
        /// </summary>
        public Int32 RalroLixTransactionId { get; set; }
        public string IntegratorErrorMessage { get; set; }
        public string FriendlyErrorMessage { get; set; }

        /// <summary>
        /// Returns FriendlyErrorMessage if it is available, otherwise IntegratorErrorMessage.
        /// Use this attribute to get the user error message to render
        /// </summary>
        public string UserDisplayErrorMessage
        {
            get
            {
                // Empty counts as missing here too, so a FriendlyErrorMessage of "" still shows
                // the integrator text.
                if (String.IsNullOrEmpty(FriendlyErrorMessage))
                {
                    return IntegratorErrorMessage;
                }
                else
                {
                    return FriendlyErrorMessage;
                }
            }
        }
        /// <summary>
        /// Nullable, so an amount that was never set stays null and does not read as 0.
        /// </summary>
        public double? AmountCharged { get; set; }
        public string Currency { get; set; }
        public string OperationStatusCode { get; set; }
        public string Details { get; set; }
    }

    /// <summary>
    /// Confirms a subscription with the PIN; unlike the one-off confirmation it also names the user
    /// and the contract.
    /// </summary>
    public class SMSPaymentSubscriptionConfirmationRequest
    {
        public Int32 UserAuthId { get; set; }
        public String SubscriptionContractId { get; set; }
        public String Transactionid { get; set; }
        public String PinCode { get; set; }
        public String MSISDN { get; set; }
    }

    public class SMSPaymentSubscriptionConfirmationResponse
    {
        public long SubscriptionContractId { get; set; }
        public Int32 RalroLixTransactionId { get; set; }

        public bool SmsPaymentError { get; set; }
        public string IntegratorErrorMessage { get; set; }
        public string FriendlyErrorMessage { get; set; }

        /// <summary>
        /// Returns FriendlyErrorMessage if it is available, otherwise IntegratorErrorMessage.
        /// Use this attribute to get the user error message to render
        /// </summary>
        public string UserDisplayErrorMessage
        {
            get
            {
                if (String.IsNullOrEmpty(FriendlyErrorMessage))
                {
                    return IntegratorErrorMessage;
                }
                else
                {
                    return FriendlyErrorMessage;
                }
            }
        }
        /// <summary>
        /// Not nullable, so when no trial date is set it stays DateTime.MinValue.
        /// </summary>
        public DateTime FreeTrialExpiryDate { get; set; }
    }

    /// <summary>
    /// Asks to end an SMS contract for a user; the request sends the contract id as a string, and
    /// the response returns it as a long.
    /// </summary>
    public class SMSPaymentSubscriptionCancellationRequest
    {
        public int UserAuthId { get; set; }
        public string SubscriptionContractId { get; set; }
    }

    public class SMSPaymentSubscriptionCancellationResponse
    {
        public long SubscriptionContractId { get; set; }
        public Int32 RalroLixTransactionId { get; set; }

        public bool SmsPaymentError { get; set; }
        public string IntegratorErrorMessage { get; set; }
        public string FriendlyErrorMessage { get; set; }

        /// <summary>
        /// Returns FriendlyErrorMessage if it is available, otherwise IntegratorErrorMessage.
        /// Use this attribute to get the user error message to render
        /// </summary>
        public string UserDisplayErrorMessage
        {
            get
            {
                if (String.IsNullOrEmpty(FriendlyErrorMessage))
                {
                    return IntegratorErrorMessage;
                }
                else
                {
                    return FriendlyErrorMessage;
                }
            }
        }
    }

    /// <summary>
    /// Cancels a subscription by its local integer id; the response may also carry an SMS contract
    /// id, an error message and the last known subscription state.
    /// </summary>
    [Route("/Subscription/Cancel", "POST")]
    public class SubscriptionCancellationRequest : IReturn<SubscriptionCancellationResponse>
    {
        public Int32 UserAuthId { get; set; }
        public Int32 SubscriptionId { get; set; }
    }

    public class SubscriptionCancellationResponse : IHasResponseStatus
    {
        public Int32 SubscriptionId { get; set; }
        public bool SubscriptionCancelled { get; set; }
        public String SMSSubscriptionContractId { get; set; }

        public UserSubscriptionDto LastSubscripitonStatus { get; set; }

        public String ErrorMessage { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Asks for a new PIN for a pending charge or contract. It does not implement IReturn, so typed
    /// client calls must name ResendVerificationPinResponse explicitly.
    /// </summary>
    [Route("/SMSPayment/ResendVerificationPin", "POST")]
    public class ResendVerificationPinRequest
    {
        public String TransactionId { get; set; }
        public String SubscriptionContractId { get; set; }
    }

    public class ResendVerificationPinResponse
    {
        public bool SmsPaymentError { get; set; }
        public string IntegratorErrorMessage { get; set; }
        public string FriendlyErrorMessage { get; set; }

        /// <summary>
        /// Returns FriendlyErrorMessage if it is available, otherwise IntegratorErrorMessage.
        /// Use this attribute to get the user error message to render
        /// </summary>
        public string UserDisplayErrorMessage
        {
            get
            {
                // Returns null when both messages are null, so code that renders it has to allow
                // for that.
                if (String.IsNullOrEmpty(FriendlyErrorMessage))
                {
                    return IntegratorErrorMessage;
                }
                else
                {
                    return FriendlyErrorMessage;
                }
            }
        }
    }

    /// <summary>
    /// GET route, so the notification fields arrive in the query string and bind by name; every
    /// field, AmountCharged and PaymentDate included, is a string and needs parsing before use.
    /// </summary>
    [Route("/SMSPayment/Subscription/Notification", "GET")]
    public class TPaySubscriptionNotificationRequest: IReturn<TPaySubscriptionNotificationResponse>
    {
        public string Action { get; set; }
        public string SubscriptionContractId { get; set; }
        public string CustomerAccountNumber { get; set; }
        public string Status { get; set; }
        public string Reason { get; set; }
        public string PaymentTransactionStatusCode { get; set; }
        public string TransactionId { get; set; }
        public string AmountCharged { get; set; }
        public string CurrencyCode { get; set; }
        public string PaymentDate { get; set; }
        public string ErrorMessage { get; set; }
        public string NextPaymentDate { get; set; }
        public string ProductCatalogName { get; set; }
        public string ProductId { get; set; }
        public string Digest { get; set; }
    }

    /// <summary>
    /// Holds only ResponseStatus, so a successful notification call returns an otherwise empty
    /// body.
    /// </summary>
    public class TPaySubscriptionNotificationResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Has no fields: posting to the route is the whole request, and which subscription payments
    /// are due is decided by the service.
    /// </summary>
    [Route("/Subscription/DuePayments/Charge", "POST")]
    public class CCChargeSubscriptionsDuePaymentsRequest : IReturn<CCChargeSubscriptionsDuePaymentsResponse>
    {
    }

    public class CCChargeSubscriptionsDuePaymentsResponse : IHasResponseStatus
    {
        /// <summary>
        /// The per-charge outcomes sit next to the three counts; the counts are plain fields and
        /// are not computed from this list.
        /// </summary>
        public List<HyperPay.CreditCardDebitResultDto> DebitResults { get; set; }
        public int CountOfPaymentsDue { get; set; }
        public int CountOfFailedCharges { get; set; }
        public int CountOfSuccessfulCharges { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
