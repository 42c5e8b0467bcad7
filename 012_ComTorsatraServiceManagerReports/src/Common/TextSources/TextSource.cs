/*
 * Builds a tree of display fragments from a server text transport. For each node it maps the
 * transport's type guid to a TextSourceType, using the text-source constants cached for that
 * server. It then formats the node's value according to that kind, with the server's format
 * provider for money, and builds the child nodes recursively in the same way.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.TextSources
{
    /// <summary>
    /// One fragment of a server text: its formatting kind, its own text formatted with the server's
    /// formats, and the fragments nested in it.
    /// </summary>
    public class TextSource
    {
        public TextSource(TTextSource transport, IServer server)
        {
            // Session data is looked up per server, and it supplies both the type constants and
            // the format provider.
            BLSessionData sessionData = SessionDataCache.Instance[server];
            Type = GetTextSourceType(TLConverterBase.GetBaseGUID(transport.type), sessionData.Constants.TextSourceType);
            // This must run after Type is set, because GetText switches on it.
            Text = GetText(transport, sessionData);
            // Missing children give an empty list, so callers can walk Children without checking
            // for null.
            Children = transport.children?.Select(child => new TextSource(child, server)).ToList() ?? new List<TextSource>();
        }

        public TextSourceType Type { get; }

        public string Text { get; }

        public IReadOnlyList<TextSource> Children { get; }

        /// <summary>
        /// A kind the client does not know is shown as plain text.
        /// </summary>
        private static TextSourceType GetTextSourceType(BLBaseGUID type, BLTextSourceType types)
        {
            // Checks run in order and the first constant equal to the guid decides the kind.
            if (types.Date.Equals(type)) return TextSourceType.Date;
            if (types.UserLink.Equals(type)) return TextSourceType.UserLink;
            if (types.StrikeThrough.Equals(type)) return TextSourceType.StrikeThrough;
            if (types.Bold.Equals(type)) return TextSourceType.Bold;
            if (types.Decimal.Equals(type)) return TextSourceType.Decimal;
            if (types.Integer.Equals(type)) return TextSourceType.Integer;
            if (types.WalletAmount.Equals(type)) return TextSourceType.WalletAmount;
            if (types.CurrencyAmount.Equals(type)) return TextSourceType.CurrencyAmount;
            if (types.PocketAmount.Equals(type)) return TextSourceType.PocketAmount;
            if (types.Gray.Equals(type)) return TextSourceType.Gray;
            if (types.Small.Equals(type)) return TextSourceType.Small;
            return TextSourceType.Text;
        }

        private string GetText(TTextSource transport, BLSessionData sessionData)
        {
            ServerFormatProvider formatProvider = sessionData.ServerFormatProvider;
            switch (Type)
            {
                case TextSourceType.Date:
                    // "G" is the general date and long time pattern of the current culture; a
                    // missing date gives null text.
                    return transport.date?.ToString("G");
                case TextSourceType.UserLink:
                    return transport.userLink?.login;
                case TextSourceType.Decimal:
                    // Unlike the amount cases, this one formats without the server's format
                    // provider.
                    return new Money(TLConverter.GetDecimal(transport.@decimal)).ToString();
                case TextSourceType.Integer:
                    return transport.longValue?.ToString();
                case TextSourceType.WalletAmount:
                    return TLConverter.GetMoney(transport.money).ToString(formatProvider);
                case TextSourceType.CurrencyAmount:
                    return new CurrencyMoney(transport.currencyMoney).ToString(formatProvider);
                case TextSourceType.PocketAmount:
                    // Pocket amounts are converted with the session's wallet pocket constant.
                    return TLConverter.GetMoney(transport.pocketAmount, sessionData.Constants.WalletPocket).ToString(formatProvider);
                default:
                    // Text, Bold, StrikeThrough, Gray, Small and unknown kinds all show the
                    // transport's plain string field.
                    return transport.@string;
            }
        }
    }
}
