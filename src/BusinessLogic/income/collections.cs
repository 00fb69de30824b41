/*
 * Charges cards, creates monthly recurring subscriptions and cancels subscriptions through the
 * Authorize.Net SDK. Card data and call results are kept in one shared static cardToCharge
 * instance. Callers fill _card, then either run ChargeCreditCard.Run or call setUpSubscriptionNow,
 * which runs CreateSubscription.Run on _card with credentials read from configuration. Each Run
 * sets the SDK's static environment and merchant credentials, builds its request, executes it and
 * copies status or error text back into the shared card. setUpSubscriptionNow then records the
 * outcome as a row in tblSubscriptionIDHolder and writes a short notice text file.
 */
using AuthorizeNet.Api.Contracts.V1;
using AuthorizeNet.Api.Controllers;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.DataAccess;
using MySql.Data.MySqlClient;
using System;

namespace SyneRex.BusinessLogic.income {
    class collections {

        /// <summary>
        /// Shared static holder for the card being processed. ChargeCreditCard writes its results
        /// here whatever card it was given, and setUpSubscriptionNow reads both its input and its
        /// results only from this instance, so it must be filled before either call.
        /// </summary>
        public static cardToCharge _card = new cardToCharge();
        /// <summary>
        /// Carries the customer, card, billing and price inputs, plus the outcome fields (status,
        /// codes, messages, subscription id) that the Run methods fill in.
        /// </summary>
        public class cardToCharge {
            //Credit Card Details
            public string customer_id_account_number { get; set; }
            public string customer_email { get; set; }
            public string card_Num { get; set; }
            /// <summary>
            /// The card number is passed through format.getNumericOnly before it goes into a charge
            /// request.
            /// </summary>
            public string card_Num_To_Use { get { string cNumber = card_Num; cNumber = format.getNumericOnly(cNumber); return cNumber; } }
            public string card_Exp { get; set; }
            public string card_Exp_To_Use {
                get {
                    string cExp = card_Exp; cExp = format.getNumericOnly(cExp);
                    int cExpInt;
                    // Reformats only when the raw card_Exp is not blank and the cleaned text
                    // parses as an int; otherwise the cleaned text is returned unchanged. Example:
                    // a cleaned value of 125 prints through "0###" as 0125, padding it to four
                    // digits, while 1226 stays 1226.
                    if (!string.IsNullOrWhiteSpace(card_Exp) && int.TryParse(cExp, out cExpInt)) {
                        cExp = cExpInt.ToString("0###");
                    }
                    return cExp;
                }
            }
            public string card_Code { get; set; }
            public string card_Code_To_Use { get { string cCode = card_Code; cCode = format.getNumericOnly(cCode); return cCode; } }
            public string first_Name { get; set; }
            public string last_Name { get; set; }
            public string str_Address { get; set; }
            public string str_City { get; set; }
            public string str_State { get; set; }
            public string str_Zip { get; set; }
            public string acc_Number { get; set; }
            public decimal unit_Price { get; set; }
            public int unit_quantity { get; set; }
            /// <summary>
            /// Computed on every read. For example, unit_Price 19.99 and unit_quantity 3 give
            /// 59.97, and this is the amount that both charges and subscriptions bill.
            /// </summary>
            public decimal total_Price { get { return unit_Price * unit_quantity; } }
            public string itemDescription { get; set; }
            public string authorizationCode { get; set; }
            public string transactionNumber { get; set; }
            public string transactionMessage { get; set; }
            public string processingStatus { get; set; }
            public string errorCode { get; set; }
            public string errorMessage { get; set; }
            public string subscription_ID { get; set; }
            public string subscription_ID_error { get; set; }
        }

        public class ChargeCreditCard {
            /// <summary>
            /// Runs one immediate authorize-and-capture charge and returns the raw SDK response, or
            /// null when none came back. The amount billed is chargeThisCard.total_Price, and the
            /// outcome is written into the shared _card.
            /// </summary>
            public static ANetApiResponse Run(cardToCharge chargeThisCard, string ApiLoginID, string ApiTransactionKey, decimal amount, string ProdOrTest) {
                string card_Num = chargeThisCard.card_Num_To_Use;
                string card_Exp = chargeThisCard.card_Exp_To_Use;
                string card_Code = chargeThisCard.card_Code_To_Use;
                string first_Name = chargeThisCard.first_Name;
                string last_Name = chargeThisCard.last_Name;
                string str_Address = chargeThisCard.str_Address;
                string str_City = chargeThisCard.str_City;
                string str_State = chargeThisCard.str_State;
                string str_Zip = chargeThisCard.str_Zip;
                string acc_Number = chargeThisCard.acc_Number;
                decimal unit_Price = chargeThisCard.unit_Price;
                int unit_quantity = chargeThisCard.unit_quantity;
                string itemDescription = chargeThisCard.itemDescription;
                // The environment and credentials are static on the SDK base class, so every Run
                // sets both again before building its own request. "Test" selects the sandbox, and
                // any other value, including null, selects production.
                if (ProdOrTest == "Test") { AuthorizeNet.Api.Controllers.Bases.ApiOperationBase<ANetApiRequest, AuthorizeNet.Api.Contracts.V1.ANetApiResponse>.RunEnvironment = AuthorizeNet.Environment.SANDBOX; } else { AuthorizeNet.Api.Controllers.Bases.ApiOperationBase<ANetApiRequest, AuthorizeNet.Api.Contracts.V1.ANetApiResponse>.RunEnvironment = AuthorizeNet.Environment.PRODUCTION; }
                // define the merchant information (authentication / transaction id)
                AuthorizeNet.Api.Controllers.Bases.ApiOperationBase<ANetApiRequest, AuthorizeNet.Api.Contracts.V1.ANetApiResponse>.MerchantAuthentication = new merchantAuthenticationType() { name = ApiLoginID, ItemElementName = ItemChoiceType.transactionKey, Item = ApiTransactionKey };

                var creditCard = new creditCardType {
                    cardNumber = card_Num,
                    expirationDate = card_Exp,
                    cardCode = card_Code,
                };

                var billingAddress = new customerAddressType {
                    firstName = first_Name,
                    lastName = last_Name,
                    address = str_Address,
                    city = str_City,
                    state = str_State,
                    zip = str_Zip,
                };

                var customerData = new customerDataType {
                    id = chargeThisCard.acc_Number,
                    email = chargeThisCard.customer_email,
                };

                var paymentType = new paymentType { Item = creditCard };

                // Add line Items
                var lineItems = new lineItemType[1];
                // A single line item that uses the account number as its id and the description as
                // both its name and its description.
                lineItems[0] = new lineItemType {
                    itemId = acc_Number,
                    description = itemDescription,
                    name = itemDescription,
                    quantity = unit_quantity,
                    unitPrice = unit_Price
                };

                // Create the payment transaction request
                var txnRequest = new transactionRequestType {
                    transactionType = transactionTypeEnum.authCaptureTransaction.ToString(),
                    amount = chargeThisCard.total_Price,
                    payment = paymentType,
                    billTo = billingAddress,
                    lineItems = lineItems,
                    customer = customerData
                };

                // Make the API call
                var request = new createTransactionRequest { transactionRequest = txnRequest };
                var controller = new createTransactionController(request);
                controller.Execute();

                // Get the response
                var response = controller.GetApiResponse();

                // Parse the response
                if (response != null) {
                    // An Ok top-level result is not enough on its own: success also needs
                    // transaction messages. If those are missing, the charge is recorded as failed
                    // with the first transaction error, when one exists.
                    if (response.messages.resultCode == messageTypeEnum.Ok) {
                        if (response.transactionResponse.messages != null) {
                            _card.transactionMessage = response.transactionResponse.messages[0].description;
                            _card.transactionNumber = response.transactionResponse.transId;
                            _card.authorizationCode = response.transactionResponse.authCode;
                            _card.processingStatus = "Successful Transaction";
                        } else {
                            _card.processingStatus = "Failed Transaction";
                            if (response.transactionResponse.errors != null) {
                                _card.errorCode = "Error Code: " + response.transactionResponse.errors[0].errorCode;
                                _card.errorMessage = "Error message: " + response.transactionResponse.errors[0].errorText;
                            }
                        }
                    } else {
                        // On a non-Ok result, the first transaction-level error is used; the code
                        // falls back to the first top-level message when there is no transaction
                        // response or it has no errors.
                        _card.processingStatus = "Failed Transaction";
                        if (response.transactionResponse != null && response.transactionResponse.errors != null) {
                            _card.errorCode = "Error Code: " + response.transactionResponse.errors[0].errorCode;
                            _card.errorMessage = "Error message: " + response.transactionResponse.errors[0].errorText;
                        } else {
                            _card.errorCode = "Error Code: " + response.messages.message[0].code;
                            _card.errorMessage = "Error message: " + response.messages.message[0].text;
                        }
                    }
                } else { _card.processingStatus = "Null Response"; }
                // Only the _card fields set on the path taken change. Any field the path does not
                // set keeps its value from an earlier call, for example errorCode after a later
                // success.
                return response;
            }
        }

        public class CreateSubscription {
            /// <summary>
            /// Creates a recurring subscription billed every intervalLength months and returns the
            /// SDK response. The new id or the error text is written both into chargeThisCard and
            /// into _card.
            /// </summary>
            public static ANetApiResponse Run(cardToCharge chargeThisCard, string ApiLoginID, string ApiTransactionKey, short intervalLength, string ProdOrTest) {
                // The start date comes from the database server's CURRENT_TIMESTAMP rather than
                // the local clock. If the text fails to parse, indDotnetStartD stays at
                // DateTime.MinValue.
                DateTime indDotnetStartD; DateTime.TryParse(DataAccess.getData.get_dt(
                    "SELECT CURRENT_TIMESTAMP() FROM tblThisCo LIMIT 1").Rows[0][0].ToString(), out indDotnetStartD);
                DateTime indDotNetMthAddMth = indDotnetStartD.AddMonths(1);
                // Billing starts on the 6th of the month after the database date. Example: a
                // timestamp on the 31st of January becomes the last day of February through
                // AddMonths, and the day is then set to 6, giving the 6th of February.
                DateTime sbasDateTime = new DateTime(indDotNetMthAddMth.Year, indDotNetMthAddMth.Month, 6);

                if (ProdOrTest == "Test") { AuthorizeNet.Api.Controllers.Bases.ApiOperationBase<ANetApiRequest, AuthorizeNet.Api.Contracts.V1.ANetApiResponse>.RunEnvironment = AuthorizeNet.Environment.SANDBOX; } else { AuthorizeNet.Api.Controllers.Bases.ApiOperationBase<ANetApiRequest, AuthorizeNet.Api.Contracts.V1.ANetApiResponse>.RunEnvironment = AuthorizeNet.Environment.PRODUCTION; }
                // define the merchant information (authentication / transaction id)
                AuthorizeNet.Api.Controllers.Bases.ApiOperationBase<ANetApiRequest, AuthorizeNet.Api.Contracts.V1.ANetApiResponse>.MerchantAuthentication = new merchantAuthenticationType() { name = ApiLoginID, ItemElementName = ItemChoiceType.transactionKey, Item = ApiTransactionKey };

                paymentScheduleTypeInterval interval = new paymentScheduleTypeInterval();
                interval.length = intervalLength;
                interval.unit = ARBSubscriptionUnitEnum.months;

                // Schedules 9999 occurrences with no trial occurrences, and trialAmount is 0
                // below. Each occurrence bills total_Price.
                paymentScheduleType schedule = new paymentScheduleType {
                    interval = interval,
                    startDate = sbasDateTime,
                    totalOccurrences = 9999,
                    trialOccurrences = 0
                };

                // Uses card_Num and card_Exp as stored, without the numeric-only formatting the
                // charge path applies, and sends no card code.
                creditCardType creditCard = new creditCardType {
                    cardNumber = chargeThisCard.card_Num,
                    expirationDate = chargeThisCard.card_Exp
                };

                paymentType payment = new paymentType { Item = creditCard };

                customerType customer = new customerType {
                    id = chargeThisCard.customer_id_account_number,
                    email = chargeThisCard.customer_email
                };

                var billTo = new nameAndAddressType {
                    firstName = chargeThisCard.first_Name,
                    lastName = chargeThisCard.last_Name,
                    address = chargeThisCard.str_Address,
                    city = chargeThisCard.str_City,
                    state = chargeThisCard.str_State,
                    zip = chargeThisCard.str_Zip
                };

                ARBSubscriptionType subscriptionType = new ARBSubscriptionType {
                    amount = chargeThisCard.total_Price,
                    trialAmount = 0.00M,
                    paymentSchedule = schedule,
                    billTo = billTo,
                    payment = payment,
                    customer = customer
                };

                var subscriptionRequest = new ARBCreateSubscriptionRequest();
                subscriptionRequest.subscription = subscriptionType;

                var controller = new ARBCreateSubscriptionController(subscriptionRequest);
                controller.Execute();

                ARBCreateSubscriptionResponse subscriptionResponse = controller.GetApiResponse();

                // On success, subscriptionId is recorded. On a non-Ok response, the first
                // message's code and text are recorded as the error. A null response leaves both
                // fields unchanged.
                if (subscriptionResponse != null && subscriptionResponse.messages.resultCode == messageTypeEnum.Ok) {
                    if (subscriptionResponse != null && subscriptionResponse.messages.message != null) {
                        chargeThisCard.subscription_ID = subscriptionResponse.subscriptionId.ToString();
                        _card.subscription_ID = subscriptionResponse.subscriptionId.ToString();
                    }
                } else if (subscriptionResponse != null) {
                    chargeThisCard.subscription_ID_error = "Error: " + subscriptionResponse.messages.message[0].code + "  " + subscriptionResponse.messages.message[0].text;
                    _card.subscription_ID_error = "Error: " + subscriptionResponse.messages.message[0].code + "  " + subscriptionResponse.messages.message[0].text;
                }
                return subscriptionResponse;
            }
        }

        public class CancelSubscription {
            /// <summary>
            /// Cancels the subscription with the given id and returns the SDK response. The outcome
            /// is only printed to the console; no _card field or table is touched.
            /// </summary>
            public static ANetApiResponse Run(string ApiLoginID, string ApiTransactionKey, string subscriptionId, string ProdOrTest) {
                Console.WriteLine("Cancel Subscription Sample");
                if (ProdOrTest == "Test") { AuthorizeNet.Api.Controllers.Bases.ApiOperationBase<ANetApiRequest, AuthorizeNet.Api.Contracts.V1.ANetApiResponse>.RunEnvironment = AuthorizeNet.Environment.SANDBOX; } else { AuthorizeNet.Api.Controllers.Bases.ApiOperationBase<ANetApiRequest, AuthorizeNet.Api.Contracts.V1.ANetApiResponse>.RunEnvironment = AuthorizeNet.Environment.PRODUCTION; }
                // define the merchant information (authentication / transaction id)
                AuthorizeNet.Api.Controllers.Bases.ApiOperationBase<ANetApiRequest, AuthorizeNet.Api.Contracts.V1.ANetApiResponse>.MerchantAuthentication = new merchantAuthenticationType() { name = ApiLoginID, ItemElementName = ItemChoiceType.transactionKey, Item = ApiTransactionKey };

                var request = new ARBCancelSubscriptionRequest {
                    subscriptionId = subscriptionId
                };

                // instantiate the controller that will call the service
                var controller = new ARBCancelSubscriptionController(request);
                controller.Execute();

                // get the response from the service (errors contained if any)
                var response = controller.GetApiResponse();

                if (response != null && response.messages.resultCode == messageTypeEnum.Ok) {
                    if (response != null && response.messages.message != null) {
                        Console.WriteLine("Success, Subscription Cancelled With RefID : " + response.refId);
                    }
                } else if (response != null) {
                    Console.WriteLine("Error: " + response.messages.message[0].code + "  " + response.messages.message[0].text);
                }
                return response;
            }
        }

        /// <summary>
        /// Escapes a value for a MySQL string literal with MySqlHelper.EscapeString and passes null
        /// through. string.Format later writes a null as an empty string between the quotes.
        /// </summary>
        private static string sqlSafe(string value) {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Creates a monthly subscription for _card, logs the result to tblSubscriptionIDHolder,
        /// writes a notice file and returns the INSERT statement it ran.
        /// </summary>
        public static string setUpSubscriptionNow(string ProdOrTest) {
            string sql_insert_Qry = "";
            // The API login and key come from connection-string entries in configuration, using
            // the Test variants when ProdOrTest is "Test". An intervalLength of 1 makes the
            // schedule monthly. The return value is not used because Run leaves its result in
            // _card.
            CreateSubscription.Run(_card, ProdOrTest == "Test" ? System.Configuration.ConfigurationManager.ConnectionStrings["authNetINTest"].ConnectionString : System.Configuration.ConfigurationManager.ConnectionStrings["authNetIN"].ConnectionString,
                ProdOrTest == "Test" ? System.Configuration.ConfigurationManager.ConnectionStrings["authNetKeyTest"].ConnectionString : System.Configuration.ConfigurationManager.ConnectionStrings["authNetKey"].ConnectionString, 1, ProdOrTest);
            // This counts as success only when no error text is set and an id is present. A null
            // response sets neither field, so it falls to the failure branch.
            if (string.IsNullOrWhiteSpace(_card.subscription_ID_error) && !string.IsNullOrEmpty(_card.subscription_ID)) {
                // INSERT IGNORE makes MySQL skip a row that would violate a unique key instead of
                // failing the statement.
                string qryFirst = "INSERT IGNORE INTO tblSubscriptionIDHolder (SubscriptionIDHolderID,SubscriptionID,AccountNumber,SubscriptionAmount,SubscriptionDate,SubscriptionSubmittedBy)";
                string qrySec = " VALUES(NULL,'{0}','{1}','{2}','{3}','{4}')";
                // String values go through sqlSafe before they are placed in quotes. The price is
                // a decimal, and the date is formatted as yyyy-MM-dd HH:mm:ss from the local
                // clock.
                string[] qryArr = { sqlSafe(_card.subscription_ID), sqlSafe(_card.acc_Number), _card.total_Price.ToString(),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sqlSafe(time.getUserName()) };
                sql_insert_Qry = qryFirst + string.Format(qrySec, qryArr);
                DataAccess.updateData.updateQRY(sql_insert_Qry);
                // The notice date comes from the local clock, not from the database timestamp that
                // CreateSubscription used. In "MM/06/yyyy" the 06 is literal text, so the day
                // always prints as 06.
                DateTime mthPlusOne = DateTime.Now.AddMonths(1);
                DataAccess.Helper.dataToNotePad(SyneRex.frmELNEBEX.doc_Destination + "\\subscriptionSetup.txt", "Subscription Setup Successful\nDue Date: 6th\nStart Date: " +
                    mthPlusOne.ToString("MM/06/yyyy") + "\n\nThank you for your business.", true);
            } else {
                // The failure row leaves out the SubscriptionID column and stores the error text
                // in SubscriptionError instead.
                string qryFirst = "INSERT IGNORE INTO tblSubscriptionIDHolder (SubscriptionIDHolderID,AccountNumber,SubscriptionAmount,SubscriptionDate,SubscriptionSubmittedBy,SubscriptionError)";
                string qrySec = " VALUES(NULL,'{0}','{1}','{2}','{3}','{4}')";
                string[] qryArr = { sqlSafe(_card.acc_Number), _card.total_Price.ToString(),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sqlSafe(time.getUserName()), sqlSafe(_card.subscription_ID_error)  };
                sql_insert_Qry = qryFirst + string.Format(qrySec, qryArr);
                DataAccess.updateData.updateQRY(sql_insert_Qry);
                // The failure notice goes to the same subscriptionSetup.txt path as the success
                // notice.
                DataAccess.Helper.dataToNotePad(SyneRex.frmELNEBEX.doc_Destination + "\\subscriptionSetup.txt", "Subscription Setup Not Successful\n\nPlease try again.\nThank you", true);
            }
            return sql_insert_Qry;
        }
    }
}
