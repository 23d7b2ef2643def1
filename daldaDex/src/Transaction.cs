/*
 * Builds one PayPal transaction from a flat name/value dictionary in which each field of a list
 * entry is keyed by a name plus the row index, reading every field through
 * PayPalManager.GetStringValue and the timestamp through Subscription.DateFromPayPalString.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace daldaDex
{
    // A PayPal transaction
    class Transaction
    {
        public DateTime Date { get; set; }
        public String ID { get; set; }
        public String ParentID { get; set; }
        public String Type { get; set; }
        public String Status { get; set; }
        public float Amount { get; set; }
        public String Name { get; set; }
        public String Email { get; set; }

        /// <summary>
        /// For lineID 3 the keys read are L_TIMESTAMP3, L_TRANSACTIONID3 and so on; an empty
        /// parentID, the default, is stored as null.
        /// </summary>
        public Transaction(Dictionary<String, String> dict, int lineID, String parentID = "")
        {
            Date = Subscription.DateFromPayPalString(PayPalManager.GetStringValue(dict, "L_TIMESTAMP" + lineID));
            ID = PayPalManager.GetStringValue(dict, "L_TRANSACTIONID" + lineID);
            ParentID = parentID.Length > 0 ? parentID : null; // nullify when empty
            Type = PayPalManager.GetStringValue(dict, "L_TYPE" + lineID);
            Status = PayPalManager.GetStringValue(dict, "L_STATUS" + lineID);
            Name = PayPalManager.GetStringValue(dict, "L_NAME" + lineID);
            Email = PayPalManager.GetStringValue(dict, "L_EMAIL" + lineID);

            String amtStr = PayPalManager.GetStringValue(dict, "L_AMT" + lineID);
            // The en-US culture makes "12.50" parse as twelve and a half on any machine; an empty
            // amount leaves Amount at 0.
            if (amtStr.Length > 0) {
                Amount = Convert.ToSingle(amtStr, new CultureInfo("EN-US"));
            }
        }

    }
}
