using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.PlayerLinks
{
	[Paging]
	[ClassVersion("1.11")]
	[Serializable()]
	internal class BLPlayerAnalizerFilter : BLSuspiciousPlayersBaseFilter, IGUIDListFilter
	{

		[QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
		private UploadFilterData<String> conflictPlayerLogin;

		[DictionarySelector("DYID_PLAYER_AND_PLAYER_SUSPICION_TYPE", false)]
		private ListSelector playerPlayer;

		[NonSerialized]
		private BLGUIDList players;

		protected BLPlayerAnalizerFilter(BizLogic.IServer server) : base(server)
		{
		}
		
		protected BLPlayerAnalizerFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
		{
		}
		
		protected BLPlayerAnalizerFilter()
		{
		}

		[FilterCategory]
		[DisplayText("Player and player")]
		public ListSelector PlayerPlayer
		{
			get
			{
				return playerPlayer;
			}
			set
			{
				playerPlayer = value;
			}
		}

		[FilterCategory]
		[DisplayText("Conflict player")]
		[EditMaskString(EditMaskKeys.ASCIICharactersExtended | EditMaskKeys.NoSpace)]
		[UploadFilterDataText("logins")]
		public UploadFilterData<String> ConflictPlayerLogin
		{
			get
			{
				return conflictPlayerLogin;
			}
			set
			{
				conflictPlayerLogin = value;
			}
		}

		public BLGUIDList Ids
		{
			get
			{
				return players;
			}
			set
			{
				players = value;
			}
		}

		public override object GetTransport()
		{
			TPlayerAnalizerFilter transportFilter = new TPlayerAnalizerFilter
			{
				aliasFilterValue = Alias.Value.CreateTransport(), 
				players = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareGUIDArray(players), 
				suspicionsId = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareGUIDArray(playerPlayer), 
				balance = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareDecimalRange(Balance), 
				bonus = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareDecimalRange(Bonus), 
				date = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareDateRange(Date, false), 
				statuses = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareGUIDArray(Statuses)
			};
			transportFilter.login = new Com.Torsatra.ServiceManager.TransportLayer.TPlayerLogin();
			SetUploadFilterData(ConflictPlayerLogin, transportFilter.login);
			InitFilter(transportFilter);
			return transportFilter;
		}
		public override string[] GetOrderProperties()
		{
			return new string []{"Wallet", "ConflictPlayerLogin", "Date", "Balance", "Bonus", "Alias", "PlayerPlayer", "Statuses"};
		}
	}
}
