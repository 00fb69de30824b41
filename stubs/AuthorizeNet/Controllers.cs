// Plain stand-in for the Authorize.Net SDK (a billing service that is not rebuilt here): the
// controllers collections.cs runs. No gateway is called: every request is answered as unpaid,
// resultCode Error with a decline message. Only a test's own code may set StandInGateway.Answer
// to give another response; the program never sets it.
using System;
using AuthorizeNet.Api.Contracts.V1;

namespace AuthorizeNet
{
    public static class StandInGateway
    {
        public const string DeclineCode = "DECLINED";
        public const string DeclineText = "This transaction has been declined (billing service not available).";

        // For tests only: when set, it answers each request instead of the decline.
        public static Func<ANetApiRequest, ANetApiResponse> Answer;

        internal static messagesType Declined() => new messagesType
        {
            resultCode = messageTypeEnum.Error,
            message = new[] { new messagesTypeMessage { code = DeclineCode, text = DeclineText } }
        };
    }
}

namespace AuthorizeNet.Api.Controllers.Bases
{
    public abstract class ApiOperationBase<TQ, TS> where TQ : ANetApiRequest where TS : ANetApiResponse, new()
    {
        public static Environment RunEnvironment { get; set; }
        public static merchantAuthenticationType MerchantAuthentication { get; set; }

        readonly TQ request;
        TS response;

        protected ApiOperationBase(TQ apiRequest) { request = apiRequest; }

        public void Execute()
        {
            var hook = StandInGateway.Answer;
            response = hook != null ? hook(request) as TS : Declined();
        }

        public TS GetApiResponse() => response;

        protected virtual TS Declined() => new TS { messages = StandInGateway.Declined() };
    }
}

namespace AuthorizeNet.Api.Controllers
{
    using AuthorizeNet.Api.Controllers.Bases;

    public class createTransactionController : ApiOperationBase<createTransactionRequest, createTransactionResponse>
    {
        public createTransactionController(createTransactionRequest apiRequest) : base(apiRequest) { }

        protected override createTransactionResponse Declined()
        {
            var r = base.Declined();
            r.transactionResponse = new transactionResponse
            {
                errors = new[] { new transactionResponseError { errorCode = StandInGateway.DeclineCode, errorText = StandInGateway.DeclineText } }
            };
            return r;
        }
    }

    public class ARBCreateSubscriptionController : ApiOperationBase<ARBCreateSubscriptionRequest, ARBCreateSubscriptionResponse>
    {
        public ARBCreateSubscriptionController(ARBCreateSubscriptionRequest apiRequest) : base(apiRequest) { }
    }

    public class ARBCancelSubscriptionController : ApiOperationBase<ARBCancelSubscriptionRequest, ARBCancelSubscriptionResponse>
    {
        public ARBCancelSubscriptionController(ARBCancelSubscriptionRequest apiRequest) : base(apiRequest) { }
    }
}
