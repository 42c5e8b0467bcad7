/*
 * Single-select grouped combo of wallet ids that can show a "user preferred" entry standing for a
 * null selection. Every public constructor funnels into the four-argument one, which stores the
 * filter settings and then calls Init to load the items and choose the first selection. When
 * showUserPreferred is on, GetSelectId and SetSelectedId translate between null and
 * USER_PREFERRED_WALLET_ID. CopyTo moves the stored settings onto the empty copy that Create
 * builds.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
    internal class WalletGroupedSingleSelector : GroupedComboItemsSingleSelector<BLBaseGUID, string>
    {
        /// <summary>
        /// Kept after construction so that CopyTo can pass them on to copies.
        /// </summary>
        private WalletAttributes walletAttributes;
        private GameMetaType gameMetaTypeKeys;
        private bool showUserPreferred;

        private WalletGroupedSingleSelector()
        {
        }

        public WalletGroupedSingleSelector(SelectorParameters parameters)
            : this(parameters.Server, GetCurrencySelectorAttribute(parameters))
        {
        }

        /// <summary>
        /// Unpacks the attribute that GetCurrencySelectorAttribute has already checked.
        /// </summary>
        private WalletGroupedSingleSelector(IServer server, CurrencySelectorAttribute attribute)
            : this(server, attribute.WalletAttributes, attribute.GameMetaTypeKeys, attribute.ShowUserPreferred)
        {
        }

        public WalletGroupedSingleSelector(IServer server,
                                           WalletAttributes walletAttributes,
                                           GameMetaType gameMetaTypeKeys,
                                           bool showUserPreferred)
        {
            this.walletAttributes = walletAttributes;
            this.gameMetaTypeKeys = gameMetaTypeKeys;
            this.showUserPreferred = showUserPreferred;
            var walletSelectorService = new WalletSelectorService(server);
            var defaultWalletType = SessionDataCache.Instance[server].DefaultWalletType.Guid;
            Init(walletSelectorService, defaultWalletType);
        }

        private void Init(WalletSelectorService walletSelectorService, BLBaseGUID defaultWalletType)
        {
            var dictionary = walletSelectorService.GetGroupedWalletItems(walletAttributes,
                                                                         showUserPreferred,
                                                                         gameMetaTypeKeys);
            Init(dictionary);

            // The flag is narrowed and stays true only if the loaded groups include "Real money".
            // For example, if it was requested but that group is absent, it becomes false and the
            // default wallet is chosen instead. From here on, the null mapping in GetSelectId and
            // SetSelectedId follows the narrowed value.
            showUserPreferred = showUserPreferred && dictionary.ContainsKey("Real money");
            if (showUserPreferred)
            {
                // A null selection stands for the user-preferred entry, which SetSelectedId maps
                // to USER_PREFERRED_WALLET_ID.
                SelectedId = null;
            }
            else if (CheckId(defaultWalletType))
            {
                SelectedId = defaultWalletType;
            }
            else
            {
                // Falls back to the first item of the first group in enumeration order. First
                // throws if there are no groups or the first group is empty.
                SetSelectedId(dictionary.Values.First().First().Key);
            }
        }

        /// <summary>
        /// Throws TorsatraException unless the parameters carry a CurrencySelectorAttribute.
        /// </summary>
        private static CurrencySelectorAttribute GetCurrencySelectorAttribute(SelectorParameters parameters)
        {
            var attribute = parameters.Attribute as CurrencySelectorAttribute;
            if (attribute != null)
            {
                return attribute;
            }

            throw new TorsatraException("Wrong selector attribute. Use CurrencySelectorAttribute");
        }

        protected override BLBaseGUID GetSelectId()
        {
            var id = base.GetSelectId();

            // Hides the sentinel id from callers, reporting the user-preferred choice as null.
            return showUserPreferred && id.Equals(WalletSelectorService.USER_PREFERRED_WALLET_ID)
                ? null
                : id;
        }

        protected override void SetSelectedId(BLBaseGUID id)
        {
            // The inverse of GetSelectId, turning null back into the sentinel before the base
            // class stores it.
            var realId = showUserPreferred && id == null
                ? WalletSelectorService.USER_PREFERRED_WALLET_ID
                : id;
            base.SetSelectedId(realId);
        }

        protected override GroupedComboItemsSingleSelector<BLBaseGUID, string> Create()
        {
            return new WalletGroupedSingleSelector();
        }

        protected override void CopyTo(GroupedComboItemsSingleSelector<BLBaseGUID, string> selector)
        {
            // The base class copies its own state first. The cast holds because Create always
            // returns this type.
            base.CopyTo(selector);
            var selectorTyped = (WalletGroupedSingleSelector)selector;
            selectorTyped.walletAttributes = walletAttributes;
            selectorTyped.gameMetaTypeKeys = gameMetaTypeKeys;
            selectorTyped.showUserPreferred = showUserPreferred;
        }
    }
}
