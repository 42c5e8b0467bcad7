/*
 * One row of the fraud players report. For one player it shows the debt at the start of the
 * period, the casino losses and compensations during the period, and the debt at the end, each
 * split into cash and bonus money. The constructor converts every transport value once into
 * readonly fields, and the properties only return them. Four Splitter properties return empty
 * strings and are placed in GetOrderProperties between the column groups to separate them. Every
 * bonus money column carries the BONUS_MONEY feature attribute; the cash columns do not.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.FraudPlayers
{
    /// <summary>
    /// Fraud Players
    /// </summary>
    [Serializable]
    [ClassVersion("1.4")]
    internal class BLAccFraudPlayers : BLReportBase
    {
        /// <summary>
        /// May be null after conversion; PlayerAccount checks for that before building a link.
        /// </summary>
        private readonly BLPlayer player;
        private readonly Money openingDebtCash;
        private readonly Money openingDebtBonus;
        private readonly Money casinoLossesForPeriodCash;
        private readonly Money casinoLossesForPeriodBonus;
        private readonly Money compensationsForPeriodCash;
        private readonly Money compensationsForPeriodBonus;
        private readonly Money closingDebtCash;
        private readonly Money closingDebtBonus;

        internal BLAccFraudPlayers(TAccFraudPlayers fraudPlayers, IServer server)
            : base(fraudPlayers, server)
        {
            player = TLConverter.GetPlayer(fraudPlayers.player, server);
            // Every money value is converted with the same call and the same false flag, so all
            // eight amounts are produced the same way.
            openingDebtCash = TLConverter.GetMoney(fraudPlayers.openingDebtCash, false);
            openingDebtBonus = TLConverter.GetMoney(fraudPlayers.openingDebtBonus, false);
            casinoLossesForPeriodCash = TLConverter.GetMoney(fraudPlayers.casinoLossesForPeriodCash, false);
            casinoLossesForPeriodBonus = TLConverter.GetMoney(fraudPlayers.casinoLossesForPeriodBonus, false);
            compensationsForPeriodCash = TLConverter.GetMoney(fraudPlayers.compensationsForPeriodCash, false);
            compensationsForPeriodBonus = TLConverter.GetMoney(fraudPlayers.compensationsForPeriodBonus, false);
            closingDebtCash = TLConverter.GetMoney(fraudPlayers.closingDebtCash, false);
            closingDebtBonus = TLConverter.GetMoney(fraudPlayers.closingDebtBonus, false);
        }

        /// <summary>
        /// Splitter columns carry no data; only their position in GetOrderProperties matters, and
        /// their property names must match the strings listed there.
        /// </summary>
        [SplitterField]
        public String Splitter1
        {
            get { return String.Empty; }
        }

        [SplitterField]
        public String Splitter2
        {
            get { return String.Empty; }
        }

        [SplitterField]
        public String Splitter3
        {
            get { return String.Empty; }
        }

        [SplitterField]
        public String Splitter4
        {
            get { return String.Empty; }
        }


        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerAccount
        {
            get
            {
                // A missing player gives a null link instead of failing when reading IdentifyName.
                if (null == player) return null;

                return new PlayerExplorerLink(player, player.IdentifyName);
            }
        }

        /// <summary>
        /// The edit mask combines the Numbers and Decimal flags for this amount column; the same
        /// mask is used on all eight money columns.
        /// </summary>
        [CommonCategory]
        [DisplayText("Opening debt\n(Cash)")]
        [EditMaskString(EditMaskKeys.Numbers | EditMaskKeys.Decimal)]
        public Money OpeningDebtCash
        {
            get { return openingDebtCash; }
        }

        [CommonCategory]
        [DisplayText("Opening debt\n(BM)")]
        [EditMaskString(EditMaskKeys.Numbers | EditMaskKeys.Decimal)]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money OpeningDebtBonus
        {
            get { return openingDebtBonus; }
        }

        [CommonCategory]
        [DisplayText("Casino losses for the period\n(Cash)")]
        [EditMaskString(EditMaskKeys.Numbers | EditMaskKeys.Decimal)]
        public Money CasinoLossesForPeriodCash
        {
            get { return casinoLossesForPeriodCash; }
        }

        [CommonCategory]
        [DisplayText("Casino losses for the period\n(BM)")]
        [EditMaskString(EditMaskKeys.Numbers | EditMaskKeys.Decimal)]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money CasinoLossesForPeriodBonus
        {
            get { return casinoLossesForPeriodBonus; }
        }

        [CommonCategory]
        [DisplayText("Compensations for the period\n(Cash)")]
        [EditMaskString(EditMaskKeys.Numbers | EditMaskKeys.Decimal)]
        public Money CompensationsForPeriodCash
        {
            get { return compensationsForPeriodCash; }
        }

        [CommonCategory]
        [DisplayText("Compensations for the period\n(BM)")]
        [EditMaskString(EditMaskKeys.Numbers | EditMaskKeys.Decimal)]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money CompensationsForPeriodBonus
        {
            get { return compensationsForPeriodBonus; }
        }

        [CommonCategory]
        [DisplayText("Closing debt\n(Cash)")]
        [EditMaskString(EditMaskKeys.Numbers | EditMaskKeys.Decimal)]
        public Money ClosingDebtCash
        {
            get { return closingDebtCash; }
        }

        [CommonCategory]
        [DisplayText("Closing debt\n(BM)")]
        [EditMaskString(EditMaskKeys.Numbers | EditMaskKeys.Decimal)]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money ClosingDebtBonus
        {
            get { return closingDebtBonus; }
        }

        public override string GetCaption()
        {
            return "Fraud Player";
        }

        /// <summary>
        /// Names the PlayerAccount property, the same string that opens the column order.
        /// </summary>
        public override String DefaultExplorer
        {
            get { return "PlayerAccount"; }
        }

        public override string[] GetOrderProperties()
        {
            // Player column first, then four groups, each opened by a splitter: opening debt,
            // losses, compensations and closing debt, with cash before bonus money in each group.
            // Renaming a property without updating its string here separates the two.
            return new String[]
                {
                   "PlayerAccount", "Splitter1", "OpeningDebtCash", "OpeningDebtBonus",
                   "Splitter2", "CasinoLossesForPeriodCash", "CasinoLossesForPeriodBonus",
                   "Splitter3", "CompensationsForPeriodCash", "CompensationsForPeriodBonus",
                   "Splitter4", "ClosingDebtCash", "ClosingDebtBonus"
                };
        }

        /// <summary>
        /// Leaves every readonly field at its default, so player is null and PlayerAccount returns
        /// null.
        /// </summary>
        protected BLAccFraudPlayers() { /*empty*/ }
    }
}
