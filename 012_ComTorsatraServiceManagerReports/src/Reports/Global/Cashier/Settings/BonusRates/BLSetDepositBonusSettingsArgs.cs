/*
 * Bundles the rows to save, the player GUID and the flag for deleting all personal settings into
 * the transport arguments for the save call. Rows are copied to a transport array only when the
 * collection is not empty.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
    internal class BLSetDepositBonusSettingsArgs: ITransportable<TSetDepositBonusSettingsArgs>
    {

        /// <summary>
        /// Holds only the rows the action logic marked as changed.
        /// </summary>
        private readonly ICollection<BLDepositBonusSettingsRow> depositBonusSettings;

        private readonly BLBaseGUID playerId;

        private readonly bool deleteAllPersonalSettings;

        public BLSetDepositBonusSettingsArgs(ICollection<BLDepositBonusSettingsRow> depositBonusSettings, BLBaseGUID playerId,
                                             bool deleteAllPersonalSettings)
        {
            this.depositBonusSettings    = depositBonusSettings;
            this.playerId                = playerId;
            this.deleteAllPersonalSettings = deleteAllPersonalSettings;
        }

        /// <summary>
        /// When there are no rows, rows keeps the value the new transport object starts with; the
        /// player GUID and the flag are set in either case.
        /// </summary>
        public TSetDepositBonusSettingsArgs CreateTransport()
        {
            var transport = new TSetDepositBonusSettingsArgs();
            if (!CollectionUtils.IsEmpty(this.depositBonusSettings))
            {
                transport.rows = this.depositBonusSettings.PrepareBizObjectListToTransportArray<TDepositBonusSettingsRow, BLDepositBonusSettingsRow>();
            }
            transport.playerGuid = this.playerId.PrepareGuid();
            transport.deleteAllPersonalSettings = deleteAllPersonalSettings;
            return transport;
        }
    }
}
