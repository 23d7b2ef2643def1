/*
 * Describes one purchasable subscription option and derives its price strings; a BillPeriod of
 * "Life" marks the option as non-recurring.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using Parse;
using DevExpress.XtraCharts;
using System.Globalization;
using DevExpress.XtraEditors;
using Dropbox.Api;
using Timer = System.Threading.Timer;

namespace daldaDex
{
    struct SubOption
    {
        public string LongDesc;
        public string ShortDesc;

        public string BillPeriod;               // Valid values: Month, Year, etc.
        public string BillFrequency{ get { return "1"; } }
        public bool Recurring { get { return BillPeriod != "Life"; } }

        public float Amount;
        /// <summary>
        /// Invariant culture keeps a dot as the decimal separator, e.g. 9.5 becomes "9.50".
        /// </summary>
        public string AmountStr { get { return Amount.ToString("F2", CultureInfo.InvariantCulture); } }

        /// <summary>
        /// Recurring options read "PayPal account required", and lifetime ones read "PayPal or
        /// credit card required".
        /// </summary>
        public string PurchaseStr { get { return string.Format("{0} (${1:F2}) <i>PayPal {2} required</i>", LongDesc, Amount, Recurring ? "account" : "or credit card"); } }
    }
}
