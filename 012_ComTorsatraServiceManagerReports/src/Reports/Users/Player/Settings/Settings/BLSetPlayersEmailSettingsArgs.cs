/*
 * Carries one enable-or-disable request for a set of player email settings. CreateTransport copies
 * the flag and converts the collection through TLConverter into an array of
 * TPlayerEmailSettingForChange, so every listed setting gets the same target value.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings
{
	using System.Collections.Generic;
	using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using TransportLayer;

	internal class BLSetPlayersEmailSettingsArgs : ITransportable<TSetPlayersEmailSettingsArgs>
	{
		public BLSetPlayersEmailSettingsArgs(bool enable, ICollection<BLPlayerEmailSettingForChange> playerEmailSettingForChanges)
		{
			this.Enable = enable;
			this.PlayerEmailSettingForChanges = playerEmailSettingForChanges;

		}

		public bool Enable { get; private set; }
		public ICollection<BLPlayerEmailSettingForChange> PlayerEmailSettingForChanges { get; private set; }

		public TSetPlayersEmailSettingsArgs CreateTransport()
		{
			return new TSetPlayersEmailSettingsArgs
			{
				enable = this.Enable,
				playerEmailSettingForChanges = TLConverter.PrepareBizObjectListToTransportArray<TPlayerEmailSettingForChange, BLPlayerEmailSettingForChange>(this.PlayerEmailSettingForChanges)
			};
		}
	}
}
