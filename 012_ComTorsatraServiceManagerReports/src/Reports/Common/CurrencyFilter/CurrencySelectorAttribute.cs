/*
 * Field attribute that tells a currency selector which wallet attributes to offer. It can also say
 * whether to add a user-preferred entry, or which game meta types apply. MultiPocketWalletSelector
 * reads its WalletAttributes to build its categories.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
    [AttributeUsage(AttributeTargets.Field)]
    internal class CurrencySelectorAttribute : SelectorAttribute
    {
        public WalletAttributes WalletAttributes { get; }

        /// <summary>
        /// Will the currency selector have an option for User-Preffered as default (Reports.Logic.Common.Currencies.CurrencySelector.UserPreferred)
        /// <para>Default is false</para>
        /// </summary>
        public bool ShowUserPreferred { get; }

        public GameMetaType GameMetaTypeKeys { get; }

        /// <summary>
        /// Wraps any number of attributes; ShowUserPreferred stays false and GameMetaTypeKeys keeps
        /// its default.
        /// </summary>
        public CurrencySelectorAttribute(params WalletAttribute[] walletAttributes)
        {
            WalletAttributes = new WalletAttributes(walletAttributes);
        }

        public CurrencySelectorAttribute(WalletAttribute walletAttributes, bool showUserPreferred = false)
        {
            WalletAttributes = new WalletAttributes(walletAttributes);
            ShowUserPreferred = showUserPreferred;
        }

        /// <summary>
        /// Sets game meta types but leaves ShowUserPreferred false.
        /// </summary>
        public CurrencySelectorAttribute(WalletAttribute walletAttributes, GameMetaType gameMetaTypeKeys)
        {
            WalletAttributes = new WalletAttributes(walletAttributes);
            GameMetaTypeKeys = gameMetaTypeKeys;
        }

        /// <summary>
        /// Takes a ready WalletAttributes set, as the derived selector attributes pass their
        /// predefined sets.
        /// </summary>
        protected CurrencySelectorAttribute(WalletAttributes walletAttributes, bool showUserPreferred = false)
        {
            WalletAttributes = walletAttributes;
            ShowUserPreferred = showUserPreferred;
        }
    }
}
