/*
 * Maps one subscription record onto a Parse object, with each property read and written through
 * GetProperty and SetProperty under a string key. Dates arrive from PayPal as text; the Str
 * properties route them through DateFromPayPalString, which falls back to PastDate when parsing
 * fails, and format them back with PayPalStringFromDate. BillingPeriod decides
 * SubscriptionExpireDate: one month or one year after LastPayDate, or FutureDate for lifetime and
 * any other value. ProfileStatus is tested against the kProfile constants by exact, case-sensitive
 * comparison.
 */
using System;

namespace daldaDex
{
    [Parse.ParseClassName ("Subscriptions")]
    class Subscription : Parse.ParseObject
    {
        [Parse.ParseFieldName ("LicenseNumber")]
        public String LicenseNumber {
            get { return GetProperty<String> ("LicenseNumber"); }
            set { SetProperty<String> (value, "LicenseNumber"); }
        }

        [Parse.ParseFieldName ("ProfileID")]
        public String ProfileID {
            get { return GetProperty<String> ("ProfileID"); }
            set { SetProperty<String> (value, "ProfileID"); }
        }

        public const String kBillMonth = "Month";
        public const String kBillYear = "Year";
        /// <summary>
        /// These three values are the only ones the BillPeriodIs properties recognize; comparison
        /// is exact and case-sensitive, so "month" matches none of them.
        /// </summary>
        public const String kBillLife = "Life";
        [Parse.ParseFieldName ("BillingPeriod")]
        public String BillingPeriod {
            get { return GetProperty<String> ("BillingPeriod"); }
            set { SetProperty<String> (value, "BillingPeriod"); }
        }

        /// <summary>
        /// PastDate is what a failed date parse yields, and FutureDate is the expiry given to any
        /// period not billed monthly or yearly.
        /// </summary>
        public static readonly DateTime PastDate   = new DateTime(1970, 1, 1);
        public static readonly DateTime FutureDate = new DateTime(4001, 1, 1);        
        
        [Parse.ParseFieldName ("InstallDate")]
        public DateTime InstallDate {
            get { return GetProperty<DateTime> ("InstallDate"); }
            set { SetProperty<DateTime> (value, "InstallDate"); }
        }

        [Parse.ParseFieldName ("LastPayDate")]
        public DateTime LastPayDate {
            get { return GetProperty<DateTime> ("LastPayDate"); }
            set { SetProperty<DateTime> (value, "LastPayDate"); }
        }

        [Parse.ParseFieldName ("NextBillDate")]
        public DateTime NextBillDate {
            get { return GetProperty<DateTime> ("NextBillDate"); }
            set { SetProperty<DateTime> (value, "NextBillDate"); }
        }

        //
        // PayPal formats the dates they send to us as: "2012-04-19T20:32:03Z"
        // This var is build for that format.
        //
        const String kPayPalDateFormat = "yyyy-MM-ddTHH:mm:ssZ";
                
        // PayPal drops the Z for some dates it sends to us, so we can't parse them with kPayPalDateFormat.
        // We just remove the Z instead.
        public static DateTime DateFromPayPalString(String str)
        {
            // A null str makes EndsWith throw, which the catch turns into PastDate. Example:
            // "2012-04-19T20:32:03Z" becomes "2012-04-19T20:32:03" and is parsed by DateTime.Parse
            // under the current culture, so the result is not marked as UTC.
            try {
                if (str.EndsWith ("Z")) {
                    str = str.Remove (str.Length - 1);
                }
                return DateTime.Parse (str);
            } catch (Exception) {
                return PastDate;
            }
        }

        public static String PayPalStringFromDate(DateTime dt)
        {
            // T and Z are not custom format specifiers, so both are copied literally; the Z is
            // appended whatever the DateTime's Kind, and the value is not converted to UTC.
            return dt.ToString(kPayPalDateFormat);
        }

        /// <summary>
        /// The setter strips the trailing Z and parses, while the getter formats and appends it
        /// again, so a valid PayPal string reads back in the yyyy-MM-ddTHH:mm:ssZ shape.
        /// </summary>
        public String InstallDateStr {
            set { InstallDate = DateFromPayPalString (value); }
            get { return PayPalStringFromDate(InstallDate); }
        }

        public String LastPayDateStr {
            set { LastPayDate = DateFromPayPalString (value); }
            get { return PayPalStringFromDate(LastPayDate); }
        }

        public String NextBillDateStr {
            set { NextBillDate = DateFromPayPalString (value); }
            get { return PayPalStringFromDate(NextBillDate); }
        }

        [Parse.ParseFieldName ("Name")]
        public String SubscriberName {
            get { return GetProperty<String> ("SubscriberName"); }
            set { SetProperty<String> (value, "SubscriberName"); }
        }

        [Parse.ParseFieldName ("Email")]
        public String SubscriberEmail {
            get { return GetProperty<String> ("SubscriberEmail"); }
            set { SetProperty<String> (value, "SubscriberEmail"); }
        }

        [Parse.ParseFieldName ("NoPayPal")]
        public Boolean NoPayPal {
            get { return GetProperty<Boolean> ("NoPayPal"); }
            set { SetProperty<Boolean> (value, "NoPayPal"); }
        }

        public DateTime SubscriptionExpireDate {
            // Monthly and yearly periods count from LastPayDate; AddMonths clamps to the end of a
            // shorter month, so a payment on the 31st followed by a 30-day month expires on the
            // 30th. BillingPeriod must be non-null, since the Equals calls throw otherwise.
            get {
                DateTime expireDate = FutureDate;

                if (BillPeriodIsMonthly) {
                    expireDate = LastPayDate.AddMonths (1);
                } else if (BillPeriodIsYearly) {
                    expireDate = LastPayDate.AddYears(1);
                }

                // On lifetime, return the date far into the future
                return expireDate;
            }
        }

        /// <summary>
        /// True only for Month or Year, so Life and any unrecognized value count as non-recurring.
        /// </summary>
        public Boolean BillPeriodIsRecurring {
            get { return BillingPeriod.Equals (kBillMonth) || BillingPeriod.Equals (kBillYear); }
        }

        Boolean BillPeriodIsMonthly {
            get { return BillingPeriod.Equals (kBillMonth); }
        }

        Boolean BillPeriodIsYearly {
            get { return BillingPeriod.Equals (kBillYear); }
        }

        public Boolean BillPeriodIsLifetime {
            get { return BillingPeriod.Equals (kBillLife); }
        }


        [Parse.ParseFieldName ("Refunded")]
        public Boolean Refunded {
            // The storage key is the kProfileRefunded constant, whose value equals the field name
            // "Refunded".
            get { return GetProperty<Boolean> (kProfileRefunded); }
            set { SetProperty<Boolean> (value, kProfileRefunded); }
        }

        [Parse.ParseFieldName ("TestMode")]
        public Boolean TestMode {
            get { return GetProperty<Boolean> ("TestMode"); }
            set { SetProperty<Boolean> (value, "TestMode"); }
        }


        //
        // Profile statuses ... we should probably rename this if we ever want to bill on something
        // other than Recurring Payments on a monthly or yearly basis.
        //
        public const String kProfileActive = "Active";
        const String kProfilePending = "Pending";
        public const String kProfileCanceled = "Cancelled";
        public const String kProfileRefunded = "Refunded";
        public const String kProfileExpired = "Expired";
        public const String kProfileNotFound = "NotFound";
        /// <summary>
        /// A Cancelled profile still counts as active here, and ProfileStatusIsCanceled is what
        /// tells it apart; Pending is private to this class and is recognized only by this test.
        /// </summary>
        public Boolean ProfileStatusIsActive {
            get {
                return ProfileStatus.Equals (kProfileActive) || ProfileStatus.Equals (kProfilePending)
                    || ProfileStatus.Equals (kProfileCanceled);
            }
        }

        public Boolean ProfileStatusIsCanceled {
            get { return ProfileStatus.Equals (kProfileCanceled); }
        }

        /// <summary>
        /// Like the other status tests, this throws if ProfileStatus is null, since Equals is
        /// called on it.
        /// </summary>
        public Boolean ProfileStatusIsNotFoundOrExpired {
            get { return ProfileStatus.Equals (kProfileNotFound) || ProfileStatus.Equals (kProfileExpired); }
        }


        [Parse.ParseFieldName ("Platform")]
        public String Platform {
            get { return GetProperty<String> ("Platform"); }
            set { SetProperty<String> (value, "Platform"); }
        }

        [Parse.ParseFieldName ("Version")]
        public String Version {
            get { return GetProperty<String> ("Version"); }
            set { SetProperty<String> (value, "Version"); }
        }

        [Parse.ParseFieldName ("Status")]
        public String ProfileStatus {
            get { return GetProperty<String> ("ProfileStatus"); }
            set { SetProperty<String> (value, "ProfileStatus"); }
        }

        [Parse.ParseFieldName ("Notes")]
        public String Notes {
            get { return GetProperty<String> ("Notes"); }
            set { SetProperty<String> (value, "Notes"); }
        }

    }
}
