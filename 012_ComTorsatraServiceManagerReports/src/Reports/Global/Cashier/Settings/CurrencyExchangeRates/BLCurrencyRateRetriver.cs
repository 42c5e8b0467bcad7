/*
 * Names one provider that can fetch exchange rates, with an identifying code and a display label.
 * Equality and hash code use only the code, while sorting and ToString use only the label. So
 * lists show and order retrievers by label but match them by code.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    public class BLCurrencyRateRetriver: ITransportable<TCurrencyRateRetriver>, IComparable<BLCurrencyRateRetriver>
    {
        private string code;

        private string labelDisplay;

        public BLCurrencyRateRetriver(string code, string labelDisplay)
        {
            this.code = code;
            this.labelDisplay = labelDisplay;
        }

        public BLCurrencyRateRetriver(TCurrencyRateRetriver retriver)
        {
            code = retriver.code;
            labelDisplay = retriver.labelDisplay;
        }

        public string Code
        {
            get => code;
            set => code = value;
        }

        public string LabelDisplay
        {
            get => labelDisplay;
            set => labelDisplay = value;
        }

        /// <summary>
        /// Copies both fields straight into the transport with no string preparation.
        /// </summary>
        public TCurrencyRateRetriver CreateTransport()
        {
            return new TCurrencyRateRetriver()
            {
                code = code,
                labelDisplay = labelDisplay
            };
        }

        public int CompareTo(BLCurrencyRateRetriver other)
        {
            // Orders alphabetically by label; a null other is passed on as null, and
            // string.CompareTo places a string after null.
            return labelDisplay.CompareTo(other?.labelDisplay);
        }

        public override int GetHashCode()
        {
            return code.GetHashCode();
        }

        /// <summary>
        /// Two retrievers with the same code are equal even when their labels differ. Subclass
        /// instances never equal base instances because the exact runtime types must match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }

            if (obj == this)
            {
                return true;
            }

            var other = (BLCurrencyRateRetriver)obj;
            return this.code == other.code;
        }

        public override string ToString()
        {
            return labelDisplay;
        }
    }
}
