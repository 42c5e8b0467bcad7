/*
 * Represents one email setting of a player as a report row. The constructor converts the
 * transport's player when one is present. It looks up the setting type's display name by GUID in
 * the player email setting type dictionary and copies the boolean value. A row without a player
 * still works: PlayerLogin gives an empty string and ContextId gives the default BLGUID.
 * ChangePlayerEmailSettingsAction reads Player and Value to pick which rows to change.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
	using TransportLayer;

	internal class BLPlayerEmailSetting : BLReportBase, INewContextObject
	{
		private readonly BLPlayer player;
		private readonly BLBaseGUID typeId;
		private readonly string type;
		private readonly bool boolValue;

		public BLPlayerEmailSetting(TPlayerEmailSetting info, IServer server) : base(info, server)
		{
			// With no player in the transport, player stays null, and PlayerLogin and ContextId
			// handle that case.
			if (info.player != null)
			{
				player = new BLPlayer(info.player, server);
			}

			typeId = TLConverterBase.GetBaseGUID(info.settingType);
			type = AllDictionaries.Instance.GetDictionary("DYID_PLAYER_EMAIL_SETTING_TYPE", server)[typeId];
			boolValue = info.boolValue;
		}

		protected BLPlayerEmailSetting()
		{
		}

		[CommonCategory]
		[DisplayText("Player")]
		public string PlayerLogin => player == null ? "" : player.IdentifyName;

		[CommonCategory]
		[DisplayText("Value")]
		public bool Value => boolValue;

		[CommonCategory]
		[DisplayText("Type")]
		public string Type => type;

		public BLBaseGUID TypeId => typeId;

		/// <summary>
		/// This reads player.Guid, or gives the default value for a row without a player.
		/// </summary>
		public BLGUID ContextId => player == null ? default(BLGUID) : player.Guid;

		public BLPlayer Player => player;

		public override string GetCaption()
		{
			return "Player settings";
		}

		public override string[] GetOrderProperties()
		{
			return new[] { "PlayerLogin", "Type", "Value"};
		}
	}
}
