/*
 * Extends the item view model with a player's personal limits layered over the common defaults.
 * SetCashoutLimits shows the personal values where they are set and the common values where a
 * personal field is 0. Reset switches the item to the common values and, if a personal record
 * exists, marks it for deletion. SavePersonalLimits returns the limits to store or the record to
 * delete.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits.View
{
    using Com.Torsatra.ServiceManager.Reports.Common;
    using BizLogic;

    internal class PlayerCashoutLimitsItemViewModel : CashoutLimitsItemViewModel
    {
        private bool personal;
        private BLBaseGUID? playerCashoutLimitsId;
        private CashoutLimits commonCashoutLimits;
        private bool toDelete;

        public PlayerCashoutLimitsItemViewModel(SessionContext sessionContext) : base(sessionContext)
        {
        }

        public bool Personal
        {
            get => personal;
            private set => SetPropertyValue(ref personal, value);
        }

        /// <summary>
        /// The one-argument SetCashoutLimits makes the common limits the new baseline; toDelete
        /// becomes true only when the item was personal.
        /// </summary>
        public void Reset()
        {
            SetCashoutLimits(commonCashoutLimits);
            toDelete = Personal;
        }

        public void SetCashoutLimits(CashoutLimits playerCashoutLimits, CashoutLimits commonCashoutLimits)
        {
            SetCashoutLimits(playerCashoutLimits);

            // A 0 in the personal limits counts as unset. For example, personal MinSingle 0 with
            // common MinSingle 10 shows MinAmount 10.
            if (playerCashoutLimits.MinSingle == decimal.Zero)
            {
                MinAmount = commonCashoutLimits.MinSingle;
            }

            if (playerCashoutLimits.MaxSingle == decimal.Zero)
            {
                MaxAmount = commonCashoutLimits.MaxSingle;
            }

            if (playerCashoutLimits.PeriodHours == 0)
            {
                Period = commonCashoutLimits.PeriodHours;
            }

            if (playerCashoutLimits.MaxNumberForPeriod == 0)
            {
                TotalNumber = commonCashoutLimits.MaxNumberForPeriod;
            }

            if (playerCashoutLimits.MaxAmountForPeriod == decimal.Zero)
            {
                TotalAmount = commonCashoutLimits.MaxAmountForPeriod;
            }

            this.commonCashoutLimits = commonCashoutLimits;
            playerCashoutLimitsId = playerCashoutLimits.Guid;
            // Personal is true whenever the player limits' Guid is not null.
            Personal = playerCashoutLimitsId is not null;
        }

        public (CashoutLimits? CashoutLimits, BLBaseGUID? ItemToDelete) SavePersonalLimits()
        {
            // After Reset on a personal item, values that still match the common limits return no
            // limits plus the personal Guid to delete. Edited values instead return limits built
            // with the common limits' wallet type and Guid, and nothing to delete.
            if (!toDelete)
            {
                return (SaveLimits(), null);
            }

            var limits = SaveLimits(commonCashoutLimits);
            var itemToDelete = limits is null ? playerCashoutLimitsId : null;

            return (limits, itemToDelete);
        }
    }
}
