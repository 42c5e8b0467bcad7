/*
 * Pairs a player GUID with an email setting type GUID to name one setting to change.
 * CreateTransport converts both through TLConverter.PrepareGuid into a
 * TPlayerEmailSettingForChange.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using TransportLayer;

	internal class BLPlayerEmailSettingForChange : ITransportable<TPlayerEmailSettingForChange>
	{
		public BLPlayerEmailSettingForChange(BLBaseGUID playerGuid, BLBaseGUID settingType)
		{
			this.PlayerGuid = playerGuid;
			this.SettingType = settingType;
		}

		public BLBaseGUID PlayerGuid { get; private set; }
		public BLBaseGUID SettingType { get; private set; }

		public TPlayerEmailSettingForChange CreateTransport()
		{
			return new TPlayerEmailSettingForChange
			{
				playerGuid = TLConverter.PrepareGuid(PlayerGuid),
				settingType = TLConverter.PrepareGuid(SettingType)
			};
		}
	}
}
