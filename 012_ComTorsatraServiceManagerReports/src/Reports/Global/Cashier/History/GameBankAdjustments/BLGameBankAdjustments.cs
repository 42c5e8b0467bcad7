/*
 * Represents one row of the game bank adjustment report, built from a TGamePotAdjustment transport
 * object. The constructor copies the creator login, date, amount, owner and face into read-only
 * fields once. The display properties only read those fields and substitute defaults where the
 * transport left a part out.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBankAdjustments
{
    [Serializable]
    [ClassVersion("1.3")]
    internal class BLGameBankAdjustments : BLReportBase
    {
        private readonly string adminName;
        private readonly DateTime changeDate;
        private readonly Money amount;

        private readonly BLGameOwner gameOwner;
        private readonly string face;

        /// <summary>
        /// Leaves every field at its default value.
        /// </summary>
        protected BLGameBankAdjustments() { }

        protected BLGameBankAdjustments(TGamePotAdjustment transport, IServer server) : base(transport, server)
        {
            // Without a creator, the admin name stays null.
            if (transport.creator != null)
                this.adminName = transport.creator.login;

            this.changeDate = transport.date.GetDateTime();
            this.amount = transport.amount.GetMoney();
            // A missing owner leaves gameOwner null, which makes OnwerType null and OnwerName an
            // empty string.
            if (transport.owner != null)
            {
                this.gameOwner = new BLGameOwner(transport.owner, server);
            }

            // A null or empty face is shown as "General"; any other value goes through
            // TLConverter.PrepareString.
            this.face = String.IsNullOrEmpty(transport.face) ? "General" : TLConverter.PrepareString(transport.face);
        }

        [CommonCategory]
        [DisplayText("Admin")]
        public string AdminName => this.adminName;

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime ChangeDate => this.changeDate;

        [CommonCategory]
        [DisplayText("Amount")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money Amount => this.amount;

        [CommonCategory]
        [DisplayText("Bank owner type")]
        public TypesSelector OnwerType => this.gameOwner?.Type;

        [CommonCategory]
        [DisplayText("Bank owner name")]
        public string OnwerName => this.gameOwner != null ? this.gameOwner.Name : string.Empty;

        [CommonCategory]
        [DisplayText("Face")]
        public string Face => this.face;
        
        public override string GetCaption() => "Game Bank Adjustment";

        /// <inheritdoc />
        public override String[] GetOrderProperties()
        {
            // These are property names given as strings, in display order, so renaming one of
            // those properties means changing it here too.
            return new[] { "AdminName", "ChangeDate", "OnwerType", "OnwerName", "Face", "Amount" };
        }
    }
}
