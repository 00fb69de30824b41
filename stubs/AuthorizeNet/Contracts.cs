// Plain stand-in for the Authorize.Net SDK (a billing service that is not rebuilt here): the
// request and response types collections.cs fills and reads, with only the members it uses.
// Nothing here talks to a gateway; see Controllers.cs for the answer every call gets.
using System;

namespace AuthorizeNet
{
    /// <summary>
    /// Carries only a name and no gateway address, unlike the SDK's Environment, which also holds
    /// the base URLs that requests are sent to.
    /// </summary>
    public class Environment
    {
        public static readonly Environment SANDBOX = new Environment("SANDBOX");
        public static readonly Environment PRODUCTION = new Environment("PRODUCTION");
        public string Name { get; }
        Environment(string name) { Name = name; }
    }
}

namespace AuthorizeNet.Api.Contracts.V1
{
    public enum messageTypeEnum { Ok, Error }
    public enum ItemChoiceType { transactionKey }
    /// <summary>
    /// Holds only authCaptureTransaction, while the SDK's enum also has authOnlyTransaction,
    /// priorAuthCaptureTransaction, refundTransaction, voidTransaction and others.
    /// </summary>
    public enum transactionTypeEnum { authCaptureTransaction }
    public enum ARBSubscriptionUnitEnum { months }

    public class messagesTypeMessage { public string code { get; set; } public string text { get; set; } }

    public class messagesType
    {
        public messageTypeEnum resultCode { get; set; }
        public messagesTypeMessage[] message { get; set; }
    }

    /// <summary>
    /// Empty here, while the SDK's request base carries merchantAuthentication, clientId and refId,
    /// so a request built against this stub can't set its own credentials or reference id.
    /// </summary>
    public class ANetApiRequest { }

    public class ANetApiResponse
    {
        public string refId { get; set; }
        public messagesType messages { get; set; }
    }

    public class merchantAuthenticationType
    {
        public string name { get; set; }
        public ItemChoiceType ItemElementName { get; set; }
        public object Item { get; set; }
    }

    public class creditCardType { public string cardNumber { get; set; } public string expirationDate { get; set; } public string cardCode { get; set; } }

    public class paymentType { public object Item { get; set; } }

    public class customerAddressType
    {
        public string firstName { get; set; } public string lastName { get; set; } public string address { get; set; }
        public string city { get; set; } public string state { get; set; } public string zip { get; set; }
    }

    public class nameAndAddressType
    {
        public string firstName { get; set; } public string lastName { get; set; } public string address { get; set; }
        public string city { get; set; } public string state { get; set; } public string zip { get; set; }
    }

    public class customerDataType { public string id { get; set; } public string email { get; set; } }

    public class customerType { public string id { get; set; } public string email { get; set; } }

    public class lineItemType
    {
        public string itemId { get; set; } public string name { get; set; } public string description { get; set; }
        public decimal quantity { get; set; } public decimal unitPrice { get; set; }
    }

    public class transactionRequestType
    {
        public string transactionType { get; set; }
        public decimal amount { get; set; }
        public paymentType payment { get; set; }
        public customerAddressType billTo { get; set; }
        public lineItemType[] lineItems { get; set; }
        public customerDataType customer { get; set; }
    }

    public class createTransactionRequest : ANetApiRequest { public transactionRequestType transactionRequest { get; set; } }

    public class transactionResponseMessage { public string code { get; set; } public string description { get; set; } }

    public class transactionResponseError { public string errorCode { get; set; } public string errorText { get; set; } }

    public class transactionResponse
    {
        public string transId { get; set; }
        public string authCode { get; set; }
        public transactionResponseMessage[] messages { get; set; }
        public transactionResponseError[] errors { get; set; }
    }

    public class createTransactionResponse : ANetApiResponse { public transactionResponse transactionResponse { get; set; } }

    public class paymentScheduleTypeInterval { public short length { get; set; } public ARBSubscriptionUnitEnum unit { get; set; } }

    public class paymentScheduleType
    {
        public paymentScheduleTypeInterval interval { get; set; }
        public DateTime startDate { get; set; }
        public short totalOccurrences { get; set; }
        public short trialOccurrences { get; set; }
    }

    public class ARBSubscriptionType
    {
        public decimal amount { get; set; }
        public decimal trialAmount { get; set; }
        public paymentScheduleType paymentSchedule { get; set; }
        public nameAndAddressType billTo { get; set; }
        public paymentType payment { get; set; }
        public customerType customer { get; set; }
    }

    public class ARBCreateSubscriptionRequest : ANetApiRequest { public ARBSubscriptionType subscription { get; set; } }

    public class ARBCreateSubscriptionResponse : ANetApiResponse { public string subscriptionId { get; set; } }

    public class ARBCancelSubscriptionRequest : ANetApiRequest { public string subscriptionId { get; set; } }

    public class ARBCancelSubscriptionResponse : ANetApiResponse { }
}
