/*
 * Keeps one shared Subscription record in step with a Parse server for the current license.
 * InitializeParse must run first. It registers the Subscription subclass and sets a placeholder
 * record, but connects the client only when the license manager reports IsSecondShooter.
 * SearchParseForLicenseAsync looks the license up by GUID and test mode and replaces the shared
 * record when it finds one. UpdateParseLicense fills in and saves that record, and
 * DeleteParseLicense removes it and resets the placeholder. Parse failures are sent through
 * HandleParseError.
 */
using DevExpress.Data.Internal;
using DevExpress.XtraEditors;
using Parse;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace daldaDex
{
    class ParseManager
    {
        #region Properties
        private const string kParseAppKey = "YOUR_PARSE_APPLICATION_ID";
        private const string kParseServer = "https://parse-server.example/parse/";

        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        private static ParseManager instance;

        private daldaDex.Shared.LicenseManager licenseManager { get { return daldaDex.Shared.LicenseManager.Manager; } }
        private PayPalManager paypalManager { get { return PayPalManager.Manager; } }

        /// <summary>
        /// Search, update and delete all read or replace this one object.
        /// </summary>
        public Subscription Subscription;

        #region Methods

        public static ParseManager Instance 
        {
            get { return instance ?? (instance = new ParseManager()); }
        }

        #endregion

        #endregion

        #region Initialization

        public void InitializeParse()
        {
            // Registered before any query, so FindAsync returns rows typed as Subscription.
            ParseObject.RegisterSubclass<Subscription>();
            // Placeholder, so Subscription is never null before the first search.
            Subscription = new Subscription { ProfileStatus = "NotFound" };   

            ParseClient.Configuration configuration = new ParseClient.Configuration()
            {
                ApplicationId = ParseManager.kParseAppKey,
                Server = ParseManager.kParseServer
            };
            // The client is configured and analytics run only for this license type.
            if (licenseManager.IsSecondShooter)
            {
                ParseClient.Initialize(configuration);
                ParseAnalytics.TrackAppOpenedAsync();
                daldaDex.Shared.LogHelper.SendMsg(string.Format("Parse initialized at {0}", ParseClient.CurrentConfiguration.Server));
            }
        }

        private void HandleParseError(string task, ParseException pe)
        {
            // Analytics gets only the numeric error code, while the log gets the full exception.
            var data = new Dictionary<string, string> { { "code", Convert.ToString(pe.Code) } };
            ParseAnalytics.TrackEventAsync("error", data);
            daldaDex.Shared.LogHelper.Send(daldaDex.Shared.LogMsgType.Exception, string.Format("Parse: error {0}", task), pe);
        }

        #endregion
        #region Methods

        /// <summary>
        /// Because this is async void, callers cannot await it, and only ParseException is caught
        /// here.
        /// </summary>
        public async void UpdateParseLicense(bool newLicense, bool testMode)
        {
            try
            {
                // When newLicense is false, the LicenseNumber and status from the last search stay
                // as they are, and only the metadata below is refreshed.
                if (newLicense)
                {
                    Subscription.LicenseNumber = licenseManager.SecondShooterGUID;
                    Subscription.ProfileStatus = "Active";
                    Subscription.Refunded = false;
                }
                Subscription.TestMode = testMode;
                Subscription.Version = daldaDex.Shared.Global.ProgramVersion();
                Subscription.Platform = daldaDex.Shared.Platform.PlatformDescription();
                Subscription.InstallDate = daldaDex.Shared.LicenseManager.Manager.InstallDate;
                daldaDex.Shared.LogHelper.Send("Parse: updating license", Subscription);
                await Subscription.SaveAsync();
            }
            catch (ParseException pe)
            {
                HandleParseError("updating license", pe);
            }
        }

        public async void DeleteParseLicense()
        {
            daldaDex.Shared.LogHelper.Send("Parse: deleting license", Subscription);
            try
            {
                await Subscription.DeleteAsync();
                // The reset happens only after a successful delete, so on failure the old record
                // is kept.
                Subscription = new Subscription { ProfileStatus = "NotFound" };
            }
            catch (ParseException pe)
            {
                HandleParseError("deleting license", pe);
            }
        }

        /// <summary>
        /// Item1 is true when the query ran, whether or not a match was found, and Item2 is then
        /// empty. On any exception, Item1 is false and Item2 holds the message.
        /// </summary>
        public async Task<Tuple<bool, string>> SearchParseForLicenseAsync()
        {
            string lastError = "";

            try
            {
                daldaDex.Shared.LogHelper.SendMsg("Checking Parse for license...");
                var query = new ParseQuery<Subscription>();
                IEnumerable<Subscription> results = await query
                            .WhereEqualTo("LicenseNumber", licenseManager.SecondShooterGUID)
                            .WhereEqualTo("TestMode", paypalManager.TestMode)
                            .FindAsync();                
                if (!results.Any())
                {    
                    // On a miss, the existing object is kept and only its status is marked.
                    Subscription.ProfileStatus = "NotFound";
                    daldaDex.Shared.LogHelper.Send("Parse: license NOT found", Subscription);
                }
                else
                {
                    // If several rows match, only the first is used.
                    Subscription = results.First();
                    Subscription.ProfileStatus = "Active";
                    // A null ProfileID becomes an empty string.
                    if (Subscription.ProfileID == null)
                        Subscription.ProfileID = "";
                    daldaDex.Shared.LogHelper.Send("Parse: license found", Subscription);
                }
              return new Tuple<bool, string>(true, lastError);
            }
            catch (ParseException pe)
            {
                HandleParseError("searching for license", pe);
                // ParseException is caught before the general Exception handler, so Parse errors
                // also reach analytics.
                lastError = pe.Message;
            }
            catch (Exception e)
            {
                daldaDex.Shared.LogHelper.Send(daldaDex.Shared.LogMsgType.Exception, "Parse: error searching for license", e);
                lastError = e.Message;
            }
            return new Tuple<bool, string>(false, lastError);
        }

        #endregion
    }
}
