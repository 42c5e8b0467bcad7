/*
 * Links the import form to the import logic through plain delegate fields and holds the CSV
 * content and separator the form supplies.
 */
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Import
{
    internal class ImportPrepaidCardsBean
    {
        /// <summary>
        /// The logic class assigns Import and later invokes the two update callbacks.
        /// </summary>
        public Func<bool> Import;
        public Action<int> UpdateGUIAfterSuccefulImport;
        public Action<ICollection<Tuple<int, string>>> UpdateGUIAfterFailedImport;

        public String Content { get; set; }

        public String Separator { get; set; }
    }
}
