/*
 * Multi-select combo of wallet ids grouped under string headings. Its items come from
 * WalletSelectorService, filtered by the wallet attributes, user-preferred flag and game meta
 * types of a CurrencySelectorAttribute.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
    public class WalletGroupedMultiSelector : GroupedComboItemsMultiSelector<BLBaseGUID, string>
    {
        /// <summary>
        /// Bare constructor used only by Create, so the base class can build copies without reading
        /// selector parameters.
        /// </summary>
        private WalletGroupedMultiSelector()
        {
        }

        public WalletGroupedMultiSelector(SelectorParameters parameters)
        {
            var attribute = parameters.Attribute as CurrencySelectorAttribute;
            // Any other attribute type is rejected before any wallet data is loaded.
            if (attribute == null)
            {
                throw new TorsatraException("Wrong selector attribute. Use CurrencySelectorAttribute");
            }

            var walletSelectorService = new WalletSelectorService(parameters.Server);
            var items = walletSelectorService.GetGroupedWalletItems(attribute.WalletAttributes,
                                                                    attribute.ShowUserPreferred,
                                                                    attribute.GameMetaTypeKeys);
            Init(items, true);
        }

        /// <summary>
        /// Gives the generic base a way to create an empty instance of this concrete type.
        /// </summary>
        protected override GroupedComboItemsMultiSelector<BLBaseGUID, string> Create()
        {
            return new WalletGroupedMultiSelector();
        }
    }
}
