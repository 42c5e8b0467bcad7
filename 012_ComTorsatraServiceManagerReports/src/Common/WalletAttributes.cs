/*
 * Named wallet filters that test a WalletAttribute value against two lists: attributes the value
 * must contain as flags, and attributes it must equal exactly. A value matches when any entry of
 * either list fits. The static instances define the fixed filters, and only Free has no flag list.
 */
using System.Linq;

using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public class WalletAttributes
    {
        private readonly WalletAttribute[] hasFlagOperationAttributes;

        private readonly WalletAttribute[] equalOperationAttributes;

        /// <summary>
        /// This private form allows a null flag list, which Free uses so that it matches by
        /// equality only.
        /// </summary>
        private WalletAttributes(WalletAttribute[] hasFlagOperationAttributes, WalletAttribute[] equalOperationAttributes)
        {
            this.hasFlagOperationAttributes = hasFlagOperationAttributes;
            this.equalOperationAttributes = equalOperationAttributes;
        }

        /// <summary>
        /// The public form takes flag attributes only and rejects a null or empty list; the
        /// equality list stays null.
        /// </summary>
        public WalletAttributes(params WalletAttribute[] hasFlagOperationAttributes)
        {
            if (hasFlagOperationAttributes == null || !hasFlagOperationAttributes.Any())
            {
                throw new TorsatraException("hasFlagOperationAttributes cant be empty");
            }

            this.hasFlagOperationAttributes = hasFlagOperationAttributes;
        }

        /// <summary>
        /// HasFlag is true when every bit of the listed attribute is set in the tested value.
        /// Example against Games: External | Persistent matches through External, Clans alone
        /// matches through the equality list, and Clans | Trial matches neither list.
        /// </summary>
        public bool Contains(WalletAttribute attribute)
        {
            return (hasFlagOperationAttributes != null && hasFlagOperationAttributes.Any(currentAttribute => attribute.HasFlag(currentAttribute))) || (equalOperationAttributes != null && equalOperationAttributes.Any(currentAttribute => attribute == currentAttribute));
        }

        public static readonly WalletAttributes General = new WalletAttributes(WalletAttribute.External, WalletAttribute.Internal);

        public static readonly WalletAttributes GeneralPoints = new WalletAttributes(WalletAttribute.External, WalletAttribute.Internal, WalletAttribute.Points);

        public static readonly WalletAttributes Games = new WalletAttributes(new WalletAttribute[] { WalletAttribute.External, WalletAttribute.Internal, WalletAttribute.PlayMoney }, new WalletAttribute[] { WalletAttribute.Clans });

        public static readonly WalletAttributes Jackpot = new WalletAttributes(new WalletAttribute[] { WalletAttribute.External, WalletAttribute.Internal }, new WalletAttribute[] { WalletAttribute.Clans, WalletAttribute.Trial });

        /// <summary>
        /// Trial here is a flag entry, so any value containing Trial matches, unlike Jackpot, where
        /// only a value equal to Trial does.
        /// </summary>
        public static readonly WalletAttributes All = new WalletAttributes(new WalletAttribute[] { WalletAttribute.External, WalletAttribute.Internal, WalletAttribute.Points, WalletAttribute.Trial }, new WalletAttribute[] { WalletAttribute.Clans });

        /// <summary>
        /// With no flag list, Free matches only a value exactly equal to Trial; Trial combined with
        /// any other flag is rejected.
        /// </summary>
        public static readonly WalletAttributes Free = new WalletAttributes(null, new WalletAttribute[] { WalletAttribute.Trial });
    }
}
