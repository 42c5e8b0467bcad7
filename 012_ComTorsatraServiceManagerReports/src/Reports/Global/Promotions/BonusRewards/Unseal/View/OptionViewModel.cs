/*
 * Pairs an integer Index with an option view model; both are fixed at construction and exposed
 * read-only.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards.Unseal.View
{
    class OptionViewModel : BaseViewModel
    {
        public OptionViewModel(int index, BaseViewModel option)
        {
            Index = index;
            Option = option;
        }

        public int Index { get; }

        public BaseViewModel Option { get; }
    }
}
