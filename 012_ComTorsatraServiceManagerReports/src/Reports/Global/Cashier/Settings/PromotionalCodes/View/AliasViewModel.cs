/*
 * Wraps one promo code alias for display. It maps the alias status to a shown label, decides
 * whether the delete mark may be toggled, and exposes the toggle as a command. Toggling flips
 * MarkedAsDeleted and, when a messenger was supplied, broadcasts AliasMarkChanged.
 */
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Aliases;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using System;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View
{
    internal class AliasViewModel : BaseViewModel
    {
        private readonly IMessenger? messenger;

        private bool markedAsDeleted;

        public AliasViewModel(PromoCodeAlias alias, IMessenger? messenger = null)
        {
            this.messenger = messenger;

            Name = alias.Name;
            Status = alias.Status;

            // Reserved and ReservedDeleted are both shown as "Active". A Deleted alias must not
            // reach this view and throws LogicException. Any value outside the enum throws
            // ArgumentOutOfRangeException.
            switch (Status)
            {
                case PromoCodeAliasStatus.Active:
                case PromoCodeAliasStatus.Reserved:
                case PromoCodeAliasStatus.ReservedDeleted:
                    StatusName = "Active";
                    break;
                case PromoCodeAliasStatus.Used:
                    StatusName = "Used";
                    break;
                case PromoCodeAliasStatus.Deleted:
                    throw new LogicException("Unavailable promo code alias deleted status here");
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Only Active and Reserved aliases can be marked. CanChangeMark is fixed at
            // construction, so the command's can-execute result never changes.
            CanChangeMark = Status != PromoCodeAliasStatus.Used &&
                            Status != PromoCodeAliasStatus.ReservedDeleted;

            ChangeMarkCommand = new DelegateCommand(ChangeMark, () => CanChangeMark);
        }

        public string Name { get; }

        public PromoCodeAliasStatus Status { get; }

        public string StatusName { get; }

        public bool CanChangeMark { get; }
        
        public ICommand ChangeMarkCommand { get; }

        public bool MarkedAsDeleted
        {
            get => markedAsDeleted;
            set => SetPropertyValue(ref markedAsDeleted, value);
        }
        
        /// <summary>
        /// When no messenger was given, as in NewAliasesViewModel, the toggle only updates the
        /// flag.
        /// </summary>
        private void ChangeMark()
        {
            MarkedAsDeleted = ! MarkedAsDeleted;

            messenger?.Send(new AliasMarkChanged());
        }
    }
}
