/*
 * Sends payment requests (product info and purchase, promo codes, stored cards, transaction
 * history, SMS billing and subscriptions, wire transfer details) to the payment service through
 * one shared ServiceStack JSON client. The static constructor sets JSON dates to ISO 8601 in UTC,
 * builds the client against HostUri, and attaches a request filter that adds identity, version and
 * language headers. Each public method first sets the client's timeout and then forwards its
 * request with a GET or POST, returning the deserialized response.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RalroLix.Backend.Service.ServiceModel;
using ServiceStack;
using ServiceStack.Text;
using RalroLix.Backend.Service.ServiceModel.PaymentGateway;
using RalroLix.Droid.Core;
using System.Reflection;
using System.Diagnostics;

namespace RalroLix.Droid.Core
{
    public static class PaymentBLL
    {

        /// <summary>
        /// Runs once, on first use of the class, so the JsConfig settings and the client exist
        /// before any request method executes.
        /// </summary>
        static PaymentBLL()
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            JsConfig.DateHandler = DateHandler.ISO8601;
            JsConfig.AlwaysUseUtc = true;
            JsConfig.AssumeUtc = true;
            // Static field initializers run before this body, so HostUri already holds the
            // resolved address here.
            ServiceClient = new JsonServiceClient(HostUri);
            // Frame 1 is the method one level above this constructor. Its reflected type name
            // becomes the client id.
            MethodBase method = new StackTrace().GetFrame(1).GetMethod();
            string appID = method.ReflectedType.ToString();
            // A type name containing either app namespace is reduced to that namespace. Any other
            // caller sends its full type name.
            if (appID.Contains("RalroLix.UserApp.Droid"))
            {
                appID = "RalroLix.UserApp.Droid";
            }
            else if (appID.Contains("RalroLix.DoctorApp.Droid"))
            {
                appID = "RalroLix.DoctorApp.Droid";
            }
            // Read once here and captured by the filter, so a later change to this preference is
            // not sent until the process restarts.
            String appVersion = AppPreferencesHelper.Get("X-ClientVersion");

            // The filter runs on every request made by ServiceClient, adding these four headers to
            // each call.
            ServiceClient.RequestFilter = req =>
            {
                req.Headers.Add("X-ApiKey", "YOUR_API_KEY");
                req.Headers.Add("X-ClientId", appID);
                req.Headers.Add("X-ClientVersion", appVersion);
                req.Headers.Add(HttpHeaders.AcceptLanguage, Java.Util.Locale.Default.Language);
            };
            ServiceClient.Timeout = TimeSpan.FromSeconds(PaymentBLL.DefaultTimeOutSeconds);
        }

        public static string HostUri = ServiceAddresses.Resolve("https://payment-dev.example/api", "payment");
        public static string HostDomain = "payment-dev.example";
       
        public static string RegisterCreditCardUrl = "https://payment-dev.example/CreditCard/Register";
       

        public static JsonServiceClient ServiceClient { get; set; }

        /// <summary>
        /// Used by every call except purchases.
        /// </summary>
        public static double DefaultTimeOutSeconds = 30.0;
        /// <summary>
        /// Used only by PurshaseProduct.
        /// </summary>
        public static double ExtendedTimeOutSeconds = 120.0;

        public static async Task<ProductInfoResponse> GetProductInfo(ProductInfoRequest request)
        {
            // Every method sets the timeout before calling because the client is shared. Without
            // this, a call made after PurshaseProduct would keep its 120-second timeout instead of
            // 30.
            ServiceClient.Timeout = TimeSpan.FromSeconds(PaymentBLL.DefaultTimeOutSeconds);
            return await ServiceClient.GetAsync(request);
        }

        public static async Task<ProductPurchaseResponse> PurshaseProduct(ProductPurchaseRequest request)
        {
            // Sets 120 seconds, four times the default, and leaves it set until the next call
            // overwrites it.
            ServiceClient.Timeout = TimeSpan.FromSeconds(PaymentBLL.ExtendedTimeOutSeconds);
            return await ServiceClient.PostAsync<ProductPurchaseResponse>(request);
        }

        public static async Task<ApplyPromoCodeResponse> ApplyPromoCode(ApplyPromoCodeRequest request)
        {
            ServiceClient.Timeout = TimeSpan.FromSeconds(PaymentBLL.DefaultTimeOutSeconds);
            return await ServiceClient.GetAsync(request);
        }

        public static async Task<UserPaymentMethodListingResponse> GetUserPaymentMethods(CreditCardListingRequest request)
        { 
            ServiceClient.Timeout = TimeSpan.FromSeconds(PaymentBLL.DefaultTimeOutSeconds);
            // Casting to object picks the overload that takes the response type from the generic
            // argument instead of from the request type.
            return await ServiceClient.GetAsync<UserPaymentMethodListingResponse>((object)request);
        }

        public static async Task<TransactionHistoryResponse> GetUserTransactionHistory(TransactionHistoryRequest request)
        {
            ServiceClient.Timeout = TimeSpan.FromSeconds(PaymentBLL.DefaultTimeOutSeconds);
            return await ServiceClient.GetAsync(request);
        }

        public static async Task<DeleteCreditCardResponse> DeleteUserCreditCard(DeleteCreditCardRequest request)
        {
            ServiceClient.Timeout = TimeSpan.FromSeconds(PaymentBLL.DefaultTimeOutSeconds);
            return await ServiceClient.PostAsync<DeleteCreditCardResponse>(request);
        }

        public async static Task<DirectSMSPaymentInitResponse> InitializeDirectBilling(DirectSMSPaymentInitRequest request)
        {
            ServiceClient.Timeout = TimeSpan.FromSeconds(PaymentBLL.DefaultTimeOutSeconds);
            return await ServiceClient.PostAsync(request);
        }

        public async static Task<SMSPaymentSubscriptionInitResponse> InitializeSubscriptionContract(SMSPaymentSubscriptionInitRequest request)
        {
            ServiceClient.Timeout = TimeSpan.FromSeconds(PaymentBLL.DefaultTimeOutSeconds);
            return await ServiceClient.PostAsync(request);
        }

        public async static Task<ResendVerificationPinResponse> ReSendSMSPinCode(ResendVerificationPinRequest request)
        {
            ServiceClient.Timeout = TimeSpan.FromSeconds(PaymentBLL.DefaultTimeOutSeconds);
            return await ServiceClient.PostAsync<ResendVerificationPinResponse>(request);
        }

        public async static Task<SubscriptionCancellationResponse> CancelSubscription(SubscriptionCancellationRequest request)
        {
            ServiceClient.Timeout = TimeSpan.FromSeconds(PaymentBLL.DefaultTimeOutSeconds);
            return await ServiceClient.PostAsync(request);
        }

        public async static Task<WireTransferSenderInfoSaveResponse> SendWireTransferInfo(WireTransferSenderInfoSaveRequest request)
        {
            ServiceClient.Timeout = TimeSpan.FromSeconds(PaymentBLL.DefaultTimeOutSeconds);
            return await ServiceClient.PostAsync(request);
        }
    }
}
