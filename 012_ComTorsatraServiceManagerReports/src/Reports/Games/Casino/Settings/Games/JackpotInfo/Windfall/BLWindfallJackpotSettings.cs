/*
 * Windfall jackpot settings read from their transport form. The settings id and status are
 * converted to base GUIDs on construction and exposed read-only.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall
{
    internal class BLWindfallJackpotSettings : BLAbstractJackpotSettings
    {
        private readonly BLBaseGUID windfallSettingsId;
        private readonly BLBaseGUID windfallStatus;

        public BLWindfallJackpotSettings(TWindfallJackpotSettings windfallJackpotSettings)
        {
            this.windfallSettingsId = TLConverter.GetBaseGUID(windfallJackpotSettings.windfallSettingsId);
            this.windfallStatus = TLConverter.GetBaseGUID(windfallJackpotSettings.windfallStatus);
        }

        public BLBaseGUID WindfallSettingsId => windfallSettingsId;

        public BLBaseGUID WindfallStatus => windfallStatus;

        public override TAbstractJackpotSettings CreateTransport()
        {
            // The transport written back carries the settings id, converted with PrepareGuid.
            return new TWindfallJackpotSettings
            {
                windfallSettingsId = TLConverter.PrepareGuid(windfallSettingsId)
            };
        }
    }
}
