/*
 * Wraps one payment-means property description from the server as an editable item with a CLR
 * type, a default value, a display format and a current value. The constructor matches the
 * description's type GUID against the session's BLPaymentMeansPropertyTypes. Birthday and
 * expiration date map to DateTime, country maps to TypesSelector, string maps to string, and any
 * other type throws. Country items start with a selector set to the session's default country; all
 * others start with null. GetStringValue turns the current value back into text.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Helpers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    public class ListItemProperty
    {
        private readonly IServer server;
        private readonly BLSessionData sessionData;
        private readonly BLBaseGUID descriptionType;
        private readonly BLPaymentMeansPropertyTypes propertyTypes;

        internal ListItemProperty(BLPaymentMeansPropertyDescription description, BLPaymentMeansPropertyTypes propertyTypes, IServer server)
        {
            this.propertyTypes = propertyTypes;
            this.server = server;
            // Looked up once per server and kept for GetDefaultValue. propertyTypes and server are
            // assigned above because GetType and GetDefaultValue read them.
            sessionData = SessionDataCache.Instance[server];
            descriptionType = description.Type;
            Type = GetType(descriptionType);
            Category = description.Category;
            Name = description.Label;
            Key = description.Id;
            Constraints = description.Constraints;
            // Set after descriptionType, which GetDefaultValue checks to decide between a country
            // selector and null.
            Value = GetDefaultValue();
            DisplayFormat = GetFormat(descriptionType);
        }

        public bool IsHidden { get; set; }

        public bool HasMargin { get; set; }

        public object Value { get; set; }

        public string Name { get; }

        public string DisplayFormat { get; }

        public Type Type { get; }

        public BLBaseGUID Key { get; }

        public BLBaseGUID Category { get; }

        public BLPaymentMeansPropertyConstraints Constraints { get; }

        public string GetStringValue()
        {
            if (Value == null)
            {
                return null;
            }

            if (Type == typeof(DateTime))
            {
                // Converted to local time before formatting. An expiration date is then moved to
                // the last day of its month; for example, any day in a 30-day month becomes day
                // 30, printed as dd.MM.yyyy.
                var dateTime = TimeZoneManager.Instance.GetLocal((DateTime)Value);
                if (descriptionType.Equals(propertyTypes.ExpirationDate))
                {
                    var year = dateTime.Year;
                    var month = dateTime.Month;
                    var lastDayOfMonth = DateTime.DaysInMonth(year, month);

                    dateTime = new DateTime(year, month, lastDayOfMonth);
                }

                return string.Format("{0:dd.MM.yyyy}", dateTime);
            }

            if (Type == typeof(TypesSelector))
            {
                // The selected BLBaseGUID goes through ToLongString into System.Guid, so the text
                // comes out in Guid's hyphenated default form. UpdatePropertiesValue strips these
                // hyphens when it reads the value back.
                var guid = (BLBaseGUID)((TypesSelector)Value).Selected;
                var value = new Guid(guid.ToLongString());
                return string.Format("{0}", value);
            }

            // Strings and any other value types use their own ToString.
            return Value.ToString();
        }

        private Type GetType(BLBaseGUID descType)
        {
            if (descType.Equals(propertyTypes.Birthday) || descType.Equals(propertyTypes.ExpirationDate))
            {
                return typeof(DateTime);
            }

            if (descType.Equals(propertyTypes.Country))
            {
                return typeof(TypesSelector);
            }

            if (descType.Equals(propertyTypes.String))
            {
                return typeof(string);
            }

            // An unknown type aborts construction of the item.
            throw new ArgumentException(string.Format("Wrong property type {0}.", descType));
        }

        private object GetDefaultValue()
        {
            if (descriptionType.Equals(propertyTypes.Country))
            {
                return TLConverter.GetTypesSelector<BLBaseGUID>("SYNTH_COUNTRIES_WITHOUT_NA", server, sessionData.Options.DefaultCountryId, true);
            }

            return null;
        }

        /// <summary>
        /// Birthday shows a full date and expiration date shows month and year; every other type
        /// gets an empty format string.
        /// </summary>
        private string GetFormat(BLBaseGUID descType)
        {
            if (descType.Equals(propertyTypes.Birthday))
            {
                return "dd.MM.yyyy";
            }

            if (descType.Equals(propertyTypes.ExpirationDate))
            {
                return "MMMM yyyy";
            }

            return string.Empty;
        }
    }
}
