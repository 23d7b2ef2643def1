/*
 * Runs PayPal purchases and license checks over the PayPal NVP API through a lazily built
 * RestSharp client. A purchase starts in SetExpressCheckout, which stores the chosen option and a
 * token and then shows an embedded browser. When the browser reaches the return address, the flow
 * continues to GetExpressCheckoutDetails and then to either a one-time payment or a recurring
 * profile, and each of these writes into Subscription and the parse license. SearchForLicense
 * checks connectivity, loads the stored license through parse, and then re-verifies it with a
 * transaction search or a profile lookup before updating or deleting the parse record. Most calls
 * turn the reply into a key/value dictionary and check ACK; transport failures are recorded in
 * lastLicenseSearchError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using daldaDex.Shared;
using RestSharp;
using RestSharp.Extensions;

namespace daldaDex
{
    /// <summary>
    /// Singleton reached through Manager. All purchase state lives in instance fields, so each step
    /// depends on values set by earlier calls in the same flow.
    /// </summary>
    internal class PayPalManager
    {
        /// <summary>
        /// Mirrors the stored PayPalTestMode setting. It is read at construction and written back
        /// by the TestMode setter, and it selects the sandbox or live constant set.
        /// </summary>
        private bool testMode;
        
        /// <summary>
        /// Backing field for restClient. Null means the next use builds a client with the current
        /// credentials, which is how the TestMode setter forces a switch of environment.
        /// </summary>
        private RestClient _restClient;

        /// <summary>
        /// Filled from the test or live constants by InitializePayPal; payPalLoginURL holds a {0}
        /// placeholder that is filled with the checkout token.
        /// </summary>
        private string payPalAPIBase;
        private string payPalLoginURL;
        private string payPalUsername;
        private string payPalPassword;
        private string payPalSignature;
        /// <summary>
        /// Sent as STARTDATE by both transaction searches.
        /// </summary>
        private string payPalStartDate;

        // Specific to transactions

        private string payPalToken;
        
        /// <summary>
        /// Set by SetExpressCheckout and read after the browser returns, so the later purchase
        /// steps require that SetExpressCheckout ran first in the same session. The token from that
        /// call is carried the same way in payPalToken.
        /// </summary>
        private SubOption payPalSubOption;

        // Other data

        private string lastLicenseSearchError;
        
        // Private object instances
        private ParseManager parse { get { return ParseManager.Instance; } }

        /// <summary>
        /// Supplies SecondShooterGUID, which is sent as custom and reference data, and records
        /// completed purchases through ProcessNewSubscription.
        /// </summary>
        readonly LicenseManager licenseManager = LicenseManager.Manager;

        // Paypal License manager
        private static PayPalManager manager;
        /// <summary>
        /// The instance is created on first access, so the constructor's setting read, parse
        /// initialization and PayPal field setup happen once per instance.
        /// </summary>
        public static PayPalManager Manager
        {
            get { return manager ?? (manager = new PayPalManager()); }
        }

        // Constructor

        private PayPalManager()
        {
            // Assigns the field directly rather than through the TestMode setter, so construction
            // neither writes the setting back nor resets the client.
            testMode = SettingsStore.ReadValue("PayPalTestMode", false);
            parse.InitializeParse();
            // Must follow the testMode read, because InitializePayPal chooses its constants
            // through TestMode.
            InitializePayPal();
        }

        /// <summary>
        /// The subscription record is owned by parse, and every PayPal result in this class is
        /// written into it.
        /// </summary>
        public Subscription Subscription
        {
            get { return parse.Subscription; }
        }

        /// <summary>
        /// Used as the item name, the billing agreement description and the profile description, so
        /// all three stay identical.
        /// </summary>
        private readonly string kItemDesc       = "daldaDex Premium Subscription";

        /// <summary>
        /// Test constant set; InitializePayPal copies either this set or the live set into the
        /// payPal fields as a whole.
        /// </summary>
        private readonly string kTestAPIBase    = "https://api-3t.sandbox.paypal.com/nvp";
        private readonly string kTestLoginURL   = "https://www.sandbox.paypal.com/cgi-bin/webscr?cmd=_express-checkout&token={0}";
        private readonly string kTestUsername   = "<PAYPAL_SANDBOX_API_USERNAME>";
        private readonly string kTestPassword   = "<PAYPAL_SANDBOX_API_PASSWORD>";
        private readonly string kTestSignature  = "<PAYPAL_SANDBOX_API_SIGNATURE>";
        private readonly string kTestStartDate  = "2015-10-01T00:00:00Z";

        private readonly string kLiveAPIBase    = "https://api-3t.paypal.com/nvp";
        private readonly string kLiveLoginURL   = "https://www.paypal.com/cgi-bin/webscr?cmd=_express-checkout&token={0}";
        private readonly string kLiveUsername   = "<PAYPAL_LIVE_API_USERNAME>";
        private readonly string kLivePassword   = "<PAYPAL_LIVE_API_PASSWORD>";
        private readonly string kLiveSignature  = "<PAYPAL_LIVE_API_SIGNATURE>";
        private readonly string kLiveStartDate  = "2015-10-20T00:00:00Z";

        /// <summary>
        /// Redirect targets given to SetExpressCheckout. DisplayWebBrowser watches navigation for
        /// these strings to tell a finished checkout from a cancelled one.
        /// </summary>
        private readonly string kReturnURL      = "http://www.store.example/ppreturn";
        private readonly string kCancelURL      = "http://www.store.example/ppcancel";
        
        // Property definitions

        private RestClient restClient
        {
            get
            {
                // Built on first use with the current base URL and credentials as default
                // parameters, so every request carries USER, PWD, SIGNATURE and VERSION without
                // adding them itself.
                if (_restClient == null)
                {
                    _restClient = new RestClient(payPalAPIBase);
                    
                    _restClient.AddDefaultParameter("USER", payPalUsername);
                    _restClient.AddDefaultParameter("PWD", payPalPassword);
                    _restClient.AddDefaultParameter("SIGNATURE", payPalSignature);
                    _restClient.AddDefaultParameter("VERSION", "93");
                }
                
                return _restClient;
            }
        }

        // Utility methods

        private bool RequestCompleted(string method, IRestResponse response)
        {
            // Completed only means the HTTP exchange finished. A PayPal-level failure still
            // arrives this way and is caught afterwards by HasPayPalResponseError.
            if (response.ResponseStatus == ResponseStatus.Completed)
                return true;
            
            // Error or timeout
            var desc = String.Format("PayPal: {0} failed: {1}", method, response.ErrorMessage);
            // Kept so that SearchForLicense can show the reason in its error dialog.
            lastLicenseSearchError = response.ErrorMessage;
            
            LogHelper.Send(desc, response);
            
            return false;
        }

        /// <summary>
        /// Shows the PayPal login page for payPalToken in a modal dialog. The purchase continues
        /// only from the Navigated handler below.
        /// </summary>
        private void DisplayWebBrowser()
        {
            // Example: a token of EC-1 turns the {0} in the login URL into token=EC-1.
            var loginUriStr = String.Format(payPalLoginURL, payPalToken);
            var loginUri = new Uri(loginUriStr);

            var browser = new DropboxLogin
            {
                Text = Resources.Strings.kPayPalPurchaseTitle,
                webBrowser = {ScriptErrorsSuppressed = true}
            };

            // Sizing and navigation wait for Shown so that they apply to the created window.
            browser.Shown += (sender, args) =>
            {
                browser.ClientSize = new System.Drawing.Size(1000, 800);
                browser.webBrowser.Navigate(loginUri.ToString());
            };

            // Each navigation is logged. The cancel address is tested first. Reaching the return
            // address closes the dialog and continues the purchase with GetExpressCheckoutDetails
            // from inside this handler. Contains rather than equality lets an appended query
            // string still match.
            browser.webBrowser.Navigated += (sender, args) =>
            {
                var urlStr = args.Url.ToString();
                LogHelper.SendVerbose("PayPal: Navigating: " + urlStr);
                
                if (urlStr.Contains(kCancelURL))
                {
                    browser.Close();
                }
                else if (urlStr.Contains(kReturnURL))
                {
                    browser.Close();
                    
                    GetExpressCheckoutDetails();
                }
            };

            // Blocks until the dialog closes, whether by cancel, by return or by the user.
            browser.ShowDialog();
        }
        
        // Public methods

        public bool TestMode 
        {
            get { return testMode; }
            // Reloads the constant set, drops the cached client so that the next request is built
            // with the other credentials, and persists the choice.
            set
            {
                testMode = value;
                InitializePayPal();
                _restClient = null;
                
                SettingsStore.WriteValue("PayPalTestMode", testMode);  
            }
        }
        
        // PayPal info initialized from Test Mode (or Live/App) setting
        
        private void InitializePayPal()
        {
            // All six values switch together. Mixing the sets would send one environment's
            // credentials to the other environment's endpoint.
            payPalAPIBase = TestMode ? kTestAPIBase : kLiveAPIBase;
            payPalLoginURL = TestMode ? kTestLoginURL : kLiveLoginURL;
            payPalUsername = TestMode ? kTestUsername : kLiveUsername;
            payPalPassword = TestMode ? kTestPassword : kLivePassword;
            payPalSignature = TestMode ? kTestSignature : kLiveSignature;
            payPalStartDate = TestMode ? kTestStartDate : kLiveStartDate;
        }
        
        public static string GetStringValue(Dictionary<string, string> dict, string key)
        {
            // Returns an empty string for a missing key instead of throwing. Callers rely on this:
            // TransactionsFromPayPal stops at the first missing timestamp, and Equals checks on
            // absent fields simply fail.
            return !dict.ContainsKey(key) ? "" : dict[key];
        }

        // Parse the PayPal response into a dictionary

        Dictionary<string, string> ParsePayPalReturn(string response)
        {
            // Example: "ACK=Success&TOKEN=EC%2D1" splits into two pairs and yields ACK→Success and
            // TOKEN→EC-1. Values are URL-decoded, keys are kept as sent, and a repeated key keeps
            // its last value.
            var dict = new Dictionary<string, string>();
            
            // HTML entities are decoded before splitting, so an encoded "&amp;" becomes a real '&'
            // and is then treated as a pair separator.
            response = WebUtility.HtmlDecode(response);
            var pairs = response.Split('&');
            
            foreach (var pair in pairs)
            {
                var items = pair.Split('=');
                dict[items[0]] = items[1].UrlDecode();
            }
            
            return dict;
        }

        // Check the PayPal response for a failed request

        bool HasPayPalResponseError(string method, Dictionary<string, string> dict, bool sendMessage = true)
        {
            // Every reply dictionary is logged before the decision, so successes and failures both
            // appear in the log.
            LogHelper.Send("PayPal: " + method, dict);
            
            // Status == ACK == Success or Failure
            var isFailure = dict["ACK"].Equals("Failure");
            
            // Only an ACK of Failure counts as an error; any other value, such as Success, is
            // treated as no error.
            if (isFailure)
            {
                // Passing sendMessage=false lets callers inspect L_ERRORCODE0 first and show the
                // dialog only for codes they do not handle.
                if (sendMessage)
                    DisplayPayPalResponseError(method, dict);
                
                return true;
            }
            
            return false;   // No error
        }
        
        /// <summary>
        /// Uses only the first error entry. Both the log and the user dialog show the method, the
        /// short message and the long message.
        /// </summary>
        private static void DisplayPayPalResponseError(string method, Dictionary<string, string> dict)
        {
            var shortMessage = dict["L_SHORTMESSAGE0"];
            var longMessage = dict["L_LONGMESSAGE0"];
            var fullMessage = String.Format("PayPal: {0} failed: {1} {2}", method, shortMessage, longMessage);
            
            LogHelper.SendError(fullMessage);
            ZaldaTix.DisplayError(String.Format("PayPal error ({0}):\n{1}\n{2}", method, shortMessage, longMessage));
        }
        
        // returns a list of all transactions as reported from PayPal

        List<Transaction> TransactionsFromPayPal(Dictionary<string, string> dict, string parentID = "")
        {
            // Transactions are numbered from 0 in the reply. Example: with L_TIMESTAMP0 and
            // L_TIMESTAMP1 present and L_TIMESTAMP2 absent, Transaction objects are built for
            // indices 0 and 1. A gap ends the list even if later indices exist.
            var transactions = new List<Transaction>();
            
            var i = 0;
            var TimeStampStr = GetStringValue(dict, "L_TIMESTAMP" + i);
            
            while (TimeStampStr.Length > 0)
            {
                var transaction = new Transaction(dict, i, parentID);
                
                transactions.Add(transaction);
                
                ++i;
                TimeStampStr = GetStringValue(dict, "L_TIMESTAMP" + i);
            }
            
            return transactions;
        }

        /// <summary>
        /// Adds a single line item whose amount equals both the item total and the order total, all
        /// in USD. SetExpressCheckout, DoExpressCheckoutPayment and CreateRecurringPaymentsProfile
        /// all use it, so the amounts sent at each step match.
        /// </summary>
        private void AddPaymentRequestParameters(IRestRequest request)
        {
            request.AddParameter("PAYMENTREQUEST_0_PAYMENTACTION",  "SALE");
            request.AddParameter("PAYMENTREQUEST_0_ITEMAMT",        payPalSubOption.AmountStr);
            request.AddParameter("PAYMENTREQUEST_0_AMT",            payPalSubOption.AmountStr);
            request.AddParameter("PAYMENTREQUEST_0_CURRENCYCODE",   "USD");  
            request.AddParameter("PAYMENTREQUEST_0_NAME",           kItemDesc);
            request.AddParameter("PAYMENTREQUEST_0_CUSTOM",         licenseManager.SecondShooterGUID);  // Secret info
            
            request.AddParameter("L_PAYMENTREQUEST_0_NAME0",        kItemDesc);
            request.AddParameter("L_PAYMENTREQUEST_0_DESC0",        payPalSubOption.ShortDesc);
            request.AddParameter("L_PAYMENTREQUEST_0_AMT0",         payPalSubOption.AmountStr);           
        }
        
        // Sets up and begins the process of getting a new subscription

        public void SetExpressCheckout(SubOption subOption)
        {
            // Stored for the later steps, which run after the browser returns.
            payPalSubOption = subOption;

            var method = "SetExpressCheckout";
            var request = new RestRequest(Method.POST);
            
            request.AddParameter("METHOD", method);

            AddPaymentRequestParameters(request);
            
            // Recurring options also ask for a billing agreement that carries the same description
            // and GUID.
            if (subOption.Recurring)
            {
                request.AddParameter("L_BILLINGTYPE0", "RecurringPayments");
                request.AddParameter("L_BILLINGAGREEMENTDESCRIPTION0", kItemDesc);
                request.AddParameter("L_BILLINGAGREEMENTCUSTOM0", licenseManager.SecondShooterGUID);
            }
            
            // Recurring purchases use Mark with the login landing page; one-time purchases use
            // Sole with the billing page.
            request.AddParameter("SOLUTIONTYPE", subOption.Recurring ? "Mark" : "Sole");
            request.AddParameter("LANDINGPAGE", subOption.Recurring ? "Login" : "Billing");
            request.AddParameter("NOSHIPPING", "1");
            request.AddParameter("REQCONFIRMSHIPPING", "0");
            request.AddParameter("ALLOWNOTE", "0");
            request.AddParameter("RETURNURL", kReturnURL);
            request.AddParameter("CANCELURL", kCancelURL);
            
            // Sets the process-wide protocol for the HTTP stack before the request.
            // SearchForLicense does the same before its verification calls.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            
            var response = restClient.Execute(request);
            
            // A transport failure stops the purchase here, before the browser opens.
            if (!RequestCompleted(method, response))
            {
                ZaldaTix.DisplayError("Unable to connect to PayPal to complete purchase.\n" + response.ErrorMessage);
                return;
            }
            
            var dict = ParsePayPalReturn(response.Content);

            // Also stops before the browser opens when ACK is Failure.
            if (HasPayPalResponseError(method, dict))
            {
                ZaldaTix.DisplayError("Unable to complete purchase.\n" + response.ErrorMessage);
                return;
            }
            
            // TOKEN links the browser session and every later call in this purchase.
            payPalToken = GetStringValue(dict, "TOKEN");
            DisplayWebBrowser();
        }

        // When the client is returned from entering payment info, this finishes the deal.
        
        private void GetExpressCheckoutDetails()
        {
            // Fetches the buyer for payPalToken. Any failure in this or the following calls ends
            // the purchase at that step.
            var method = "GetExpressCheckoutDetails";
            var request = new RestRequest(Method.POST);
            
            request.AddParameter("METHOD", method);
            request.AddParameter("TOKEN", payPalToken);
            
            var response = restClient.Execute(request);
            
            if (!RequestCompleted(method, response))
                return;
            
            var dict = ParsePayPalReturn(response.Content);

            if (HasPayPalResponseError(method, dict))
                return;
            
            var payerID = GetStringValue(dict, "PAYERID");
            var firstName = GetStringValue(dict, "FIRSTNAME");
            var lastName = GetStringValue(dict, "LASTNAME");
            
            // Name and email are written before the payment step, so they are set even if that
            // step fails. Example: FIRSTNAME Ann and LASTNAME Lee give "Ann Lee"; missing parts
            // become empty strings around the space.
            Subscription.SubscriberName = $"{firstName} {lastName}";
            Subscription.SubscriberEmail = GetStringValue(dict, "EMAIL");
            
            // The option chosen in SetExpressCheckout decides which call completes the purchase.
            if (payPalSubOption.Recurring)
            {
                CreateRecurringPaymentsProfile(payerID);
            }
            else
            {
                DoExpressCheckoutPayment(payerID);
            }
        }
        
        // Handle the result of a onetime lifetime purchase

        private void DoExpressCheckoutPayment(string payerID)
        {
            // Captures the one-time payment using the same amounts that were sent in
            // SetExpressCheckout.
            var method = "DoExpressCheckoutPayment";
            var request = new RestRequest(Method.POST);
            
            request.AddParameter("METHOD", method);
            request.AddParameter("TOKEN", payPalToken);
            request.AddParameter("PAYERID", payerID);
            
            AddPaymentRequestParameters(request);
            
            var response = restClient.Execute(request);
            
            if (!RequestCompleted(method, response))
                return;
            
            var dict = ParsePayPalReturn(response.Content);

            if (HasPayPalResponseError(method, dict))
                return;
            
            var strStatus = GetStringValue(dict, "PAYMENTINFO_0_ACK");
            
            // A passing overall ACK is not enough here; only a PAYMENTINFO_0_ACK of Success grants
            // the license.
            if (!strStatus.Equals("Success"))
            {
                LogHelper.SendError("PayPal: {0} failed: PAYMENTINFO_0_ACK != Success", method);
                return;
            }

            // Life marks a lifetime purchase. The transaction ID is stored as ProfileID so that
            // SearchForLicense can later pass it to TransactionSearch, and NextBillDate is set to
            // FutureDate.
            Subscription.BillingPeriod = "Life";
            Subscription.ProfileID = GetStringValue(dict, "PAYMENTINFO_0_TRANSACTIONID");
            Subscription.NextBillDate = Subscription.FutureDate;
            Subscription.LastPayDate = DateTime.UtcNow;
            
            // The license manager is updated first, and then parse is updated with the current
            // TestMode passed along.
            licenseManager.ProcessNewSubscription(true);
            parse.UpdateParseLicense(true, TestMode);
        }
        
        // Setup a recurring subscription and save the results
        
        private void CreateRecurringPaymentsProfile(string payerID)
        {
            var method = "CreateRecurringPaymentsProfile";
            var request = new RestRequest(Method.POST);
    
            request.AddParameter("METHOD", method);
            request.AddParameter("TOKEN", payPalToken);
            request.AddParameter("PAYERID", payerID);
            
            // Billing starts now, in the format from Subscription.PayPalStringFromDate. Period,
            // frequency and amount come from the stored option.
            request.AddParameter("PROFILESTARTDATE", Subscription.PayPalStringFromDate(DateTime.UtcNow));
            request.AddParameter("PROFILEREFERENCE", licenseManager.SecondShooterGUID);  // Secret info
            request.AddParameter("DESC", kItemDesc);
            request.AddParameter("BILLINGPERIOD", payPalSubOption.BillPeriod);
            request.AddParameter("BILLINGFREQUENCY", payPalSubOption.BillFrequency);
            request.AddParameter("AMT", payPalSubOption.AmountStr);
            request.AddParameter("CURRENCYCODE", "USD");
            
            AddPaymentRequestParameters(request);
            
            var response = restClient.Execute(request);
            
            if (!RequestCompleted(method, response))
                return;
            
            var dict = ParsePayPalReturn(response.Content);

            if (HasPayPalResponseError(method, dict))
                return;
            
            var profileStatus = GetStringValue(dict, "PROFILESTATUS");

            // Only ActiveProfile counts. Any other status, including an empty one, stops without
            // granting the license.
            if (!profileStatus.Equals("ActiveProfile"))
            {
                LogHelper.SendError("PayPal: {0} failed: PROFILESTATUS != ActiveProfile", method);
                return;
            }
            
            var profileID = GetStringValue(dict, "PROFILEID");

            // The new profile is read back so that Subscription holds PayPal's own period, dates
            // and name before the license is processed.
            if (GetRecurringPaymentsProfileDetails(profileID))
            {
                licenseManager.ProcessNewSubscription(true);
                parse.UpdateParseLicense(true, TestMode);
            }
        }

        // Search for recurring subscription details
        
        private bool GetRecurringPaymentsProfileDetails(string profileID)
        {
            // Returns true when PayPal answered and false when it could not be reached or sent an
            // unhandled error. The profile's state goes into Subscription.ProfileStatus.
            var method = "GetRecurringPaymentsProfileDetails";
            var request = new RestRequest(Method.POST);

            request.AddParameter("METHOD",    method);
            request.AddParameter("PROFILEID", profileID);
            
            var response = restClient.Execute(request);
            
            if (!RequestCompleted(method, response))
                return false;
            
            var dict = ParsePayPalReturn(response.Content);

            if (HasPayPalResponseError(method, dict, false))
            {
                var errorCode = GetStringValue(dict, "L_ERRORCODE0");
                
                // The log messages describe both handled codes as a profile that is missing or not
                // valid for this account. They count as an answer with status NotFound, so
                // SearchForLicense deletes the parse license instead of reporting a connection
                // problem.
                if (errorCode.Equals("11552"))
                {
                    Subscription.ProfileStatus = "NotFound";
                    LogHelper.SendError("PayPal: {0}: cannot find Profile ID (11552)", method);
                    return true;
                }
                
                if (errorCode.Equals("11546"))
                {
                    Subscription.ProfileStatus = "NotFound";
                    LogHelper.SendError("PayPal: {0}: profile ID not valid for this account (11546)", method);
                    return true;
                }
                
                DisplayPayPalResponseError(method, dict);
                
                return false;
            }

            var status = GetStringValue(dict, "STATUS");
            Subscription.BillingPeriod = GetStringValue(dict, "BILLINGPERIOD");
            Subscription.ProfileID = GetStringValue(dict, "PROFILEID");
            Subscription.LastPayDateStr = GetStringValue(dict, "LASTPAYMENTDATE");
            Subscription.NextBillDateStr = GetStringValue(dict, "NEXTBILLINGDATE");
            Subscription.SubscriberName = GetStringValue(dict, "SUBSCRIBERNAME");
            
            // A cancelled profile is refined in this order: a refund already known to
            // Subscription, then the developer switch that expires it at once, then any Refunded
            // transaction on the profile, then expiry by date. Example: a cancelled profile with
            // no refund and an expire date still in the future keeps the status Cancelled.
            if (status.Equals("Cancelled"))
            {
                var transactions = TransactionSearchProfile(Subscription.ProfileID);
                
                if (Subscription.Refunded)
                {
                    status = "Refunded";
                }
                else if (DeveloperHelper.Instance.ExpireCanceledSubscriptions)
                {
                    status = "Expired";
                }
                else if (transactions.Any(transaction => transaction.Status == "Refunded"))
                {
                    status = "Refunded";
                }
                else
                {
                    var subscriptionExpireDate = Subscription.SubscriptionExpireDate;
                    
                    if (DateTime.UtcNow > subscriptionExpireDate)
                        status = "Expired";
                }
            }
            
            Subscription.ProfileStatus = status;
            
            return true;
        }
        
        // Search for onetime transaction detail
        
        bool TransactionSearch(string transactionID)
        {
            // Verifies a lifetime purchase by its transaction ID. As in the profile lookup, true
            // means PayPal answered.
            var method = "TransactionSearch";
            var request = new RestRequest(Method.POST);

            request.AddParameter("METHOD", method);
            request.AddParameter("STARTDATE", payPalStartDate);
            request.AddParameter("TRANSACTIONID", transactionID);
            
            var response = restClient.Execute(request);
            
            if (!RequestCompleted(method, response))
                return false;
            
            var dict = ParsePayPalReturn(response.Content);
            
            if (HasPayPalResponseError(method, dict, false))
            {
                var errorCode = GetStringValue(dict, "L_ERRORCODE0");
                
                // The two handled codes are recorded as NotFound and logged instead of shown in a
                // dialog.
                if (errorCode.Equals("10004"))
                {
                    Subscription.ProfileStatus = "NotFound";
                    LogHelper.SendError("PayPal: cannot find transaction ID (10004)");
                    return true;
                }
                
                if (errorCode.Equals("10007"))
                {
                    Subscription.ProfileStatus = "NotFound";
                    LogHelper.SendError("PayPal: permission denied for this transaction (10007)");
                    return true;
                }
                
                DisplayPayPalResponseError(method, dict);
                
                return false;
            }

            var transactions = TransactionsFromPayPal(dict);
            // A completed refund anywhere in the list outranks the payment and marks the license
            // Expired.
            var refunded = transactions.Any(trans => trans.Type.Equals("Refund") && trans.Status.Equals("Completed"));
            
            if (refunded)
            {
                Subscription.ProfileStatus = "Expired";
                LogHelper.SendError("PayPal: {0}: transaction has been refunded", method);
                
                return true;
            }

            // The first completed Payment supplies the pay date, name and email, and NextBillDate
            // is set to FutureDate.
            var transaction = transactions.First(trans => trans.Type.Equals("Payment") && trans.Status.Equals("Completed"));
                        
            Subscription.BillingPeriod = "Life";
            Subscription.ProfileStatus = "Active";
            Subscription.LastPayDate = transaction.Date;
            Subscription.NextBillDate = Subscription.FutureDate;
            Subscription.SubscriberName = transaction.Name;
            Subscription.SubscriberEmail = transaction.Email;

            return true;
        }

        // Search for transaction detail on recurring profiles
        
        private List<Transaction> TransactionSearchProfile(string profileID)
        {
            // Lists transactions for a recurring profile; it is used only to look for refunds. A
            // connection failure gives an empty list. The reply's ACK is not examined, so a reply
            // without L_TIMESTAMP0 also yields an empty list.
            var method = "TransactionSearch";
            var request = new RestRequest(Method.POST);

            request.AddParameter("METHOD", method);
            request.AddParameter("STARTDATE", payPalStartDate);
            request.AddParameter("PROFILEID", profileID);
            
            var response = restClient.Execute(request);
            
            if (!RequestCompleted(method, response))
                return new List<Transaction>();
            
            var dict = ParsePayPalReturn(response.Content);
            
            return TransactionsFromPayPal(dict);
        }

        // Verify that there is an existing network connection
        
        private async Task<bool> CheckInternetConnection()
        {
            // Starts as true and is cleared on any non-OK status or exception. HttpClient reports
            // the four-second timeout as an exception, so a slow network counts as offline.
            var connected = true;
            
            LogHelper.SendMsg("Checking internet connection..." );

            var client = new HttpClient { Timeout = TimeSpan.FromSeconds(4) };

            try 
            {
                var response = await client.GetAsync("http://www.google.com");
                
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    connected = false;
                    
                    LogHelper.SendError("Error checking internet connection: status={0}", response.StatusCode);
                }
            }
            catch (Exception ex) 
            {
                LogHelper.SendException("Error checking internet connection", ex);
                connected = false;
            }
            
            return connected;
        }

        // Main entry point - search for existing licenses
        
        public bool SearchForLicense()
        {
            LogHelper.Send("Searching for license", Subscription);
            // Cleared so that an error from an earlier search is not shown for this one.
            lastLicenseSearchError = null;

            // Check internet connection

            var connected = Task.Run(async () => await CheckInternetConnection()).Result;
            
            // The check above blocks the caller through .Result. When offline, the search aborts
            // before parse or PayPal is contacted.
            if (!connected)
            {
                const string message = "Unable to make a connection to the license server.\nPlease check to see if you have a valid Internet connection";
                
                Brain.OnErrorMessage(message);
                
                return false;
            }

            // Search Parse for candidates
            
            var t = Task.Run(async () => await parse.SearchParseForLicenseAsync()).Result;
            // Item2 replaces any earlier error text with the message from the parse search, and
            // Item1 says whether the search reached the server.
            lastLicenseSearchError = t.Item2;
            connected = t.Item1;
            
            if (!connected)
            {
                ZaldaTix.DisplayError("Unable to make a connection to the license server.\n" + lastLicenseSearchError);
                return false;
            }

            // Handle refund

            if (Subscription.Refunded) 
                Subscription.ProfileStatus = "NotFound";
            
            // NotFound or Expired needs no PayPal check and is returned as a successful search. A
            // refunded subscription reaches this point already marked NotFound.
            if (Subscription.ProfileStatusIsNotFoundOrExpired) 
                return true;
            
            // Subscriptions without PayPal backing are judged by date alone. Example: a
            // NextBillDate of yesterday sets Expired; a NextBillDate of tomorrow leaves the status
            // unchanged.
            if (Subscription.NoPayPal)
            {
                // Profile status is not set to expired ever, so check the date
                if (DateTime.UtcNow > Subscription.NextBillDate) 
                    Subscription.ProfileStatus = "Expired";
                
                return true;
            }

            // Verify 

            LogHelper.SendMsg("Verifying license with PayPal...");
            // Reset so that a bill period that is neither lifetime nor recurring ends as a failed
            // verification.
            connected = false;
            
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            
            // ProfileID holds a transaction ID for lifetime purchases and a recurring profile ID
            // otherwise, matching what the purchase methods stored.
            if (Subscription.BillPeriodIsLifetime)
                connected = TransactionSearch(Subscription.ProfileID);
            else if (Subscription.BillPeriodIsRecurring) 
                connected = GetRecurringPaymentsProfileDetails(Subscription.ProfileID);

            // False means PayPal could not be reached or returned an unhandled error. The parse
            // record is left as it was.
            if (!connected)
            {
                ZaldaTix.DisplayError("Unable to verify license with PayPal.\n" + lastLicenseSearchError);
            }
            else if (Subscription.ProfileStatusIsNotFoundOrExpired)
            {
                // The license has been verified as gone or expired, so the parse record is
                // removed.
                parse.DeleteParseLicense();
            }
            else
            {
                // Update Parse only after successfully verifying with PayPal
                parse.UpdateParseLicense(false, TestMode);
            }
            
            // The result reports whether verification reached PayPal, not whether the license is
            // valid; Subscription holds that state.
            return connected;
        }
    }
}
