/*
 * Mirrors the JSON returned by a HyperPay payment post, nested from HyperPayPostResultDto through
 * Transaction into account, customer, identification, payment and processing parts. Property names
 * are lower-case to match the JSON keys, and amounts, codes and timestamps stay strings as
 * received. CreditCardDebitResultDto wraps one such result with a success flag, error text and
 * transaction ids for code that charges a card.
 */
using System;
using System.Collections.Generic;

namespace RalroLix.Backend.Service.ServiceModel.PaymentGateway.HyperPay
{
    public class Expiry
    {
        public string month { get; set; }
        public string year { get; set; }
    }

    /// <summary>
    /// Card as reported back: bin and last4Digits hold only the leading and trailing digits, and
    /// the class has no field for the full number.
    /// </summary>
    public class Account
    {
        public string bin { get; set; }
        public string brand { get; set; }
        public Expiry expiry { get; set; }
        public string holder { get; set; }
        public string last4Digits { get; set; }
        public string registration { get; set; }
    }

    public class Criterion
    {
        public string name { get; set; }
        public string value { get; set; }
    }

    public class Address
    {
        public string country { get; set; }
    }

    public class Contact
    {
        public string ip { get; set; }
    }

    public class Customer
    {
        public Address address { get; set; }
        public Contact contact { get; set; }
    }

    public class Identification
    {
        public string shortId { get; set; }
        public string transactionid { get; set; }
        public string uniqueId { get; set; }
    }

    public class Clearing
    {
        /// <summary>
        /// Amount stays a string as sent, so it must be parsed before amounts are compared or
        /// added.
        /// </summary>
        public string amount { get; set; }
        public string currency { get; set; }
    }

    public class Payment
    {
        public Clearing clearing { get; set; }
        public string code { get; set; }
    }

    public class Reason
    {
        public string code { get; set; }
        public string message { get; set; }
    }

    public class Return
    {
        public string code { get; set; }
        public string message { get; set; }
    }

    public class Processing
    {
        public string code { get; set; }
        public List<object> connectorDetails { get; set; }
        public Reason reason { get; set; }
        public string result { get; set; }
        /// <summary>
        /// The @ prefix lets the C# keyword return be a property name, so the property still maps
        /// to the JSON key return.
        /// </summary>
        public Return @return { get; set; }
        public string timestamp { get; set; }
    }

    public class Transaction
    {
        public Account account { get; set; }
        public string channel { get; set; }
        public List<Criterion> criterions { get; set; }
        public Customer customer { get; set; }
        public Identification identification { get; set; }
        public string mode { get; set; }
        public Payment payment { get; set; }
        public Processing processing { get; set; }
        public string response { get; set; }
    }

    public class HyperPayPostResultDto
    {
        public string token { get; set; }
        public Transaction transaction { get; set; }

        public string JsonDump { get; set; }        
    }

    /// <summary>
    /// Outcome of one card debit, as collected in
    /// CCChargeSubscriptionsDuePaymentsResponse.DebitResults: the parsed processor response,
    /// whether it succeeded, its error text and the processor's transaction id next to the local
    /// one.
    /// </summary>
    public class CreditCardDebitResultDto
    {
        public HyperPayPostResultDto ProcessorResponse { get; set; }
        public bool ProcessorSucceeded { get; set; }
        public string ProcessorErrorMsg { get; set; }
        public string ProcessorTransactionId { get; set; }
        /// <summary>
        /// RalroLixTransactionId defaults to 0 when no local record exists.
        /// </summary>
        public Int32 RalroLixTransactionId { get; set; }
    }

}
