/*
 * Filter for the player email settings report. It holds a setting-type selector bound to the
 * player email setting type dictionary and a player id list exposed through IGUIDListFilter.
 * GetTransport builds the transport directly and does not call InitFilter, so only the setting
 * types and player ids reach TGetPlayerEmailSettingsFilter. The id list field is marked
 * NonSerialized, and the selector field is not.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings
{
	using System;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
	using TransportLayer;

	[ClassVersion("1.0")]
	[Serializable]
	internal class BLPlayerEmailSettingsFilter : BLReportBaseFilter, IGUIDListFilter
	{
		[DictionarySelector("DYID_PLAYER_EMAIL_SETTING_TYPE", true)]
		private ListSelector settingType;

		[FilterCategory]
		[DisplayText("Types")]
		public ListSelector SettingType { get { return settingType; } set { settingType = value; } }

		[NonSerialized]
		BLGUIDList playerIds;

		public BLGUIDList Ids { get { return playerIds; } set { playerIds = value; } }

		protected BLPlayerEmailSettingsFilter()
		{

		}

		protected BLPlayerEmailSettingsFilter(IServer server) : base(server)
		{

		}

		protected BLPlayerEmailSettingsFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
		{

		}

		public override object GetTransport()
		{
			return new TGetPlayerEmailSettingsFilter
			{
				settingTypes = TLConverter.PrepareGUIDArray(this.SettingType),
				playerIds = TLConverter.PrepareGUIDArray(this.playerIds)
			};
		}

		public override string[] GetOrderProperties()
		{
			// Only the type selector is listed; Ids has no entry.
			return new string[] { "SettingType" };
		}
	}
}
