// The payment API's handlers (routes under /payment/): products and promotions, payment methods, history, cards, SMS billing, subscriptions and wire transfers. No charge is ever made here: a user is unpaid until a test records a payment.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.PaymentGateway;
using RalroLix.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Backend
{
	public class PromoCode
	{
		public string Code { get; set; }
		public int PromotionId { get; set; }
		public float DiscountPercentage { get; set; }
		public int RedeemCount { get; set; }
		public int MaxRedeemCount { get; set; }
		public DateTime ValidUntil { get; set; }
		/// <summary>Empty: every product.</summary>
		public List<int> ProductIds { get; set; } = new List<int>();
	}

	public class SmsPayment
	{
		public string TransactionId;
		public string SubscriptionContractId;
		public int UserId;
		public string ProductId;
		public string Msisdn;
		public string Pin;
	}

	public partial class State
	{
		public List<ProductInfo> PaymentProducts { get; set; } = new List<ProductInfo>();
		public List<PromoCode> PromoCodes { get; set; } = new List<PromoCode>();
		public List<MobileOperator> MobileOperators { get; set; } = new List<MobileOperator>();
		public string WireTransferInfoHTML { get; set; }

		public readonly List<CreditCardDto> CreditCards = new List<CreditCardDto>();
		public readonly List<(int UserId, int ProductId, TransactionHistoryDto Transaction)> Payments = new List<(int, int, TransactionHistoryDto)>();
		public readonly List<UserSubscriptionDto> Subscriptions = new List<UserSubscriptionDto>();
		public readonly Dictionary<string, SmsPayment> SmsPayments = new Dictionary<string, SmsPayment>();
		public readonly List<WireTransferSenderInfoSaveRequest> WireTransfers = new List<WireTransferSenderInfoSaveRequest>();

		public static float FinalPrice(ProductInfo p) => p.ProductInPromotion ? p.ProductPrice * (100 - p.PromotionDiscountPercentage) / 100 : p.ProductPrice;

		/// <summary>Test only: what a successful charge leaves behind (a subscription product also starts an active subscription).</summary>
		public void RecordSuccessfulPayment(int userId, int productId)
		{
			lock (this)
			{
				var product = PaymentProducts.First(p => p.ProductId == productId);
				Payments.Add((userId, productId, new TransactionHistoryDto { Id = Payments.Count + 1, Created = DateTime.UtcNow, Description = product.ProductTitle, Amount = FinalPrice(product) }));
				if (product.isSubscriptionProudct)
					Subscriptions.Add(new UserSubscriptionDto
					{
						UserAuthId = userId, isSubscriber = true, SubscriptionId = Subscriptions.Count + 1, SubscriptionStatus = "Active", isSubscriptionActive = true,
						CanUseSubscriptionBenefits = true, PaymentMethod = "CreditCard", SubscriptionDate = DateTime.UtcNow, LastBillingDate = DateTime.UtcNow, NextBillingDate = DateTime.UtcNow.AddMonths(1)
					});
			}
		}

		/// <summary>Test only: a card as the card registration page would store it (only its BIN and last four digits).</summary>
		public CreditCardDto RegisterCreditCard(int userId, string holder, string number, string month, string year, string brand)
		{
			lock (this)
			{
				var card = new CreditCardDto { Id = CreditCards.Select(c => c.Id).DefaultIfEmpty().Max() + 1, UserAuthId = userId, CardHolder = holder, CardBin = number.Substring(0, 6), CardLast4Digits = number.Substring(number.Length - 4), CardExpiryMonth = month, CardExpiryYear = year, CardBrand = brand };
				CreditCards.Add(card);
				return card;
			}
		}
	}

	public partial class Services
	{
		static ProductInfo Product(Call call, int productId) =>
			call.State.PaymentProducts.FirstOrDefault(p => p.ProductId == productId) ?? throw new HttpError(404, "NotFound", "No product has the id " + productId);

		static UserPaymentMethods PaymentMethods(Call call, int userId, ProductInfo product) => new UserPaymentMethods
		{
			CreditCard = call.State.CreditCards.LastOrDefault(c => c.UserAuthId == userId),
			SMSPaymentMethod = new SMSPaymentMethod { SupportedCarriers = call.State.MobileOperators, TPayProductId = product?.TP_ProductId, TPayProductCatalog = "RalroLix", isSubscription = product?.isSubscriptionProudct ?? false, TPaySubscriptionPlanId = product?.TP_SubscriptionPlanId },
			WireTransferMethod = new WireTransferPaymentMethod { isPaymentMehodEnabled = !string.IsNullOrEmpty(call.State.WireTransferInfoHTML), CompanyWireTransferInfoHTML = call.State.WireTransferInfoHTML }
		};

		public object Handle(ProductInfoRequest request, Call call)
		{
			var product = Product(call, request.ProductId).ConvertTo<ProductInfo>();
			product.ProductFinalPrice = State.FinalPrice(product);
			return new ProductInfoResponse { UserAuthId = request.BuyerUserAuthId, ProductInfo = product, UserPaymentMethods = request.FetchBasicProductInfoOnly ? null : PaymentMethods(call, request.BuyerUserAuthId, product) };
		}

		/// <summary>No charge is ever taken here, so every purchase is declined and the buyer stays unpaid.</summary>
		public object Handle(ProductPurchaseRequest request, Call call)
		{
			Product(call, request.ProductId);
			return new ProductPurchaseResponse { SmsPaymentError = request.UseSMSPayment, ResponseStatus = new ResponseStatus { ErrorCode = "PaymentDeclined", Message = "The payment was declined" } };
		}

		public object Handle(ApplyPromoCodeRequest request, Call call)
		{
			Product(call, request.ProductId);
			var promo = call.State.PromoCodes.FirstOrDefault(p => Same(p.Code, request.PromoCode?.Trim()));
			var error = promo == null ? "The promo code is not valid"
				: promo.ValidUntil < DateTime.UtcNow ? "The promo code has expired"
				: promo.RedeemCount >= promo.MaxRedeemCount ? "The promo code has been used up"
				: promo.ProductIds.Count > 0 && !promo.ProductIds.Contains(request.ProductId) ? "The promo code does not apply to this product" : null;
			return new ApplyPromoCodeResponse
			{
				Result = new PromoCodeValidationResult
				{
					PromoCode = request.PromoCode, isValidPromoCode = error == null, ErrorMsg = error, BuyerUserAuthId = request.BuyerUserAuthId, ProductId = request.ProductId,
					PromotionId = error == null ? promo.PromotionId : 0, PromotionDiscountPercentage = error == null ? promo.DiscountPercentage : 0, PromotionRedeemCount = promo?.RedeemCount ?? 0
				}
			};
		}

		public object Handle(CreditCardListingRequest request, Call call) => new UserPaymentMethodListingResponse
		{
			Result = PaymentMethods(call, request.UserId, null),
			SubscriptionPlan = call.State.Subscriptions.LastOrDefault(s => s.UserAuthId == request.UserId) ?? new UserSubscriptionDto { UserAuthId = request.UserId, SubscriptionStatus = "None" }
		};

		public object Handle(TransactionHistoryRequest request, Call call) => new TransactionHistoryResponse
		{
			Result = call.State.Payments.Where(p => p.UserId == request.UserId).Select(p => p.Transaction).OrderByDescending(t => t.Created).ToList()
		};

		public object Handle(DeleteCreditCardRequest request, Call call)
		{
			var removed = call.State.CreditCards.RemoveAll(c => c.Id == request.CardId && c.UserAuthId == request.UserId) > 0;
			return new DeleteCreditCardResponse { Result = removed, Message = removed ? "The card was deleted" : "The user has no such card" };
		}

		/// <summary>Starts an SMS payment: the operator sends a pin to the number (printed here), which the purchase must carry.</summary>
		SmsPayment StartSmsPayment(Call call, int userId, string productId, string msisdn, string operatorCode, bool subscription, out string error)
		{
			error = !call.State.MobileOperators.Any(o => o.operatorCode == operatorCode) ? "The mobile operator is not supported"
				: string.IsNullOrEmpty(msisdn) || !msisdn.TrimStart('+').All(char.IsDigit) || msisdn.Length < 8 ? "The mobile number is not valid"
				: !call.State.PaymentProducts.Any(p => p.TP_ProductId == productId) ? "The product is not sold by SMS" : null;
			if (error != null)
				return null;
			var payment = new SmsPayment { TransactionId = NewId(), SubscriptionContractId = subscription ? RandomNumberGenerator.GetInt32(100000, 999999).ToString() : null, UserId = userId, ProductId = productId, Msisdn = msisdn };
			call.State.SmsPayments[payment.TransactionId] = payment;
			SendPin(payment);
			return payment;
		}

		static void SendPin(SmsPayment payment)
		{
			payment.Pin = RandomNumberGenerator.GetInt32(10000).ToString("D4");
			Console.WriteLine($"[backend] SMS payment pin for {payment.Msisdn}: {payment.Pin}");
		}

		public object Handle(DirectSMSPaymentInitRequest request, Call call)
		{
			var payment = StartSmsPayment(call, request.UserAuthId, request.ProductId, request.MSISDN, request.OperatorCode, false, out var error);
			return new DirectSMSPaymentInitResponse { SmsPaymentError = error != null, FriendlyErrorMessage = error, TransactionId = payment?.TransactionId };
		}

		public object Handle(SMSPaymentSubscriptionInitRequest request, Call call)
		{
			var payment = StartSmsPayment(call, request.UserAuthId, request.RecurringPaymentProductId ?? request.ProductId, request.MSISDN, request.OperatorCode, true, out var error);
			return new SMSPaymentSubscriptionInitResponse
			{
				SmsPaymentError = error != null, FriendlyErrorMessage = error, TransactionId = payment?.TransactionId, SubscriptionContractId = payment?.SubscriptionContractId,
				SubscriptionStatus = payment == null ? null : "PendingVerification", NextPaymentDate = payment == null ? null : DateTime.UtcNow.AddMonths(1).ToString("yyyy-MM-dd")
			};
		}

		public object Handle(ResendVerificationPinRequest request, Call call)
		{
			var payment = call.State.SmsPayments.Values.FirstOrDefault(p => p.TransactionId == request.TransactionId || (request.SubscriptionContractId != null && p.SubscriptionContractId == request.SubscriptionContractId));
			if (payment != null)
				SendPin(payment);
			return new ResendVerificationPinResponse { SmsPaymentError = payment == null, FriendlyErrorMessage = payment == null ? "No SMS payment is waiting for this transaction" : null };
		}

		public object Handle(SubscriptionCancellationRequest request, Call call)
		{
			var subscription = call.State.Subscriptions.FirstOrDefault(s => s.SubscriptionId == request.SubscriptionId && s.UserAuthId == request.UserAuthId && s.isSubscriptionActive);
			if (subscription == null)
				return new SubscriptionCancellationResponse { SubscriptionId = request.SubscriptionId, ErrorMessage = "The user has no active subscription with this id" };
			subscription.isSubscriptionActive = subscription.CanUseSubscriptionBenefits = false;
			subscription.SubscriptionStatus = "Cancelled";
			return new SubscriptionCancellationResponse { SubscriptionId = request.SubscriptionId, SubscriptionCancelled = true, LastSubscripitonStatus = subscription };
		}

		/// <summary>Keeps the sender's details for the back office to match the transfer; nothing is paid until it arrives.</summary>
		public object Handle(WireTransferSenderInfoSaveRequest request, Call call)
		{
			Product(call, request.ProductId);
			if (string.IsNullOrWhiteSpace(request.SenderFullName) || string.IsNullOrWhiteSpace(request.SenderBankName))
				throw new HttpError(400, "ValidationException", "The sender's full name and bank name are required");
			call.State.WireTransfers.Add(request);
			return new WireTransferSenderInfoSaveResponse { Result = true };
		}
	}
}
