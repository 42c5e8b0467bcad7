/*
 * Filters the players restrictions report by face, login, nickname, short ID, status, player
 * attributes, favorite game and limit type. GetTransport turns these into a
 * TPlayersRestrictionsFilter. Face and the list selectors go through TLConverter, and the
 * attribute selectors go through PlayerAttributesFilterConverter. The three upload filters are
 * created empty and then filled by SetUploadFilterData. InitBaseFilter completes the object last.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit
{
	[Serializable]
	[PagingAttribute]
	[ClassVersion("1.2")]
	internal class PlayersRestrictionsFilter : BLReportBaseFilter
	{
		public PlayersRestrictionsFilter()
		{
		}

		public PlayersRestrictionsFilter(IServer server) : base(server)
		{
		}

		public PlayersRestrictionsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		[FilterCategory, DisplayText("Face")]
		public FaceFilter Face { get; set; }

		[FilterCategory, DisplayText("Player"), UploadFilterDataText("logins"), EditMaskString(EditMaskKeys.AnyToUpper)]
		[field: QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
		public UploadFilterData<string> Login { get; set; }

		[FilterCategory, DisplayText("Nickname"), UploadFilterDataText("nicknames"), EditMaskString(EditMaskKeys.AnyToUpper)]
		[field: QueryFilterSelector(QueryFilterTypeKey.PlayerNickname)]
		public UploadFilterData<string> Nickname { get; set; }

		[FilterCategory, DisplayText("Short ID"), UploadFilterDataText("short IDs"), Feature(FeatureKeys.SHORT_ID), EditMaskString(EditMaskKeys.Integer)]
		[field: QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
		public UploadFilterData<int?> ShortId { get; set; }

		[FilterCategory, DisplayText("Status")]
		[field: DictionarySelector("SYNTH_PLAYER_STATUS", true)]
		public ListSelector Status { get; set; }

		[FilterCategory, DisplayText("Player attributes")]
		public PlayerAttributesMultiSelector PlayerAttributes { get; set; }

		[FilterCategory, DisplayText("Favorite game")]
		public FavoriteGameMultiSelector FavoriteGame { get; set; }

		[FilterCategory, DisplayText("Limit")]
		[field: DictionarySelector("SYNTH_RESTRICTION_TYPE", true)]
		public ListSelector LimitType { get; set; }

		public override object GetTransport()
		{
			// PlayerAttributes and FavoriteGame must be non-null, because their States are read
			// while this initializer runs; the converter is built with Server.
			var filter = new TPlayersRestrictionsFilter
			             {
				             networkNames = TLConverter.PrepareNetworkNamesArray(Face),
				             login = new TPlayerLogin(),
				             nickName = new TPlayerNickname(),
				             shortId = new TPlayerShortId(),
				             statusesIdList = TLConverter.PrepareGUIDArray(Status),
				             limitTypes = TLConverter.PrepareGUIDArray(LimitType),
				             attributes = new PlayerAttributesFilterConverter(Server).ConvertToTransport(PlayerAttributes.States, FavoriteGame.States)
			             };

			// These calls must follow the initializer, since they fill the login, nickname and
			// short ID objects it just created.
			SetUploadFilterData(Login, filter.login);
			SetUploadFilterData(Nickname, filter.nickName);
			SetUploadFilterData(ShortId, filter.shortId);

			// This class does not override InitFilter; it hands the finished object to
			// InitBaseFilter and returns its result.
			return InitBaseFilter(filter);
		}

		public override string[] GetOrderProperties()
		{
			return new[]
			       {
				       "Face",
				       "Login",
				       "Nickname",
				       "ShortId",
				       "Status",
				       "PlayerAttributes",
				       "FavoriteGame",
				       "LimitType"
			       };
		}
	}
}
