/*
 * Filter for the visit statistics report, adding player, face, client, OS, trust and IP criteria
 * to the time period of its base class. Each criterion lives in a private field exposed by a plain
 * pass-through property, so nothing is converted or checked until GetTransport builds a
 * TVisitStatisticsFilter. That method converts the simple fields inline and copies the three query
 * filters into freshly created login, nickname and short ID objects. InitFilter from the base then
 * finishes the transport.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;

using Com.Torsatra.ServiceManager.BizLogic;

using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;

using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.VisitStatistics
{
	[Serializable]
	[Paging]
	[ClassVersion("1.12")]
	internal class BLVisitStatFilter : BLRepPeriodWithTimeFilter
	{
		private string ipAddress;
		private FaceFilter networkNames;

		[QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
		private UploadFilterData<string> playerLogin;

		[QueryFilterSelector(QueryFilterTypeKey.PlayerNickname)]
		private UploadFilterData<string> nickName;

		[QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
		private UploadFilterData<int?> playerShortId;

		[DictionarySelector("SYNTH_OPERATING_SYSTEM_TYPE")]
		private ListSelector operatingSystems;

		[SessionClientSelector("Has logins via ")]
		private SessionClientSelector sessionClients;

		/// <summary>
		/// Converted to a nullable bool by PrepareNullableBool in GetTransport, unlike the client
		/// and OS selectors, which become GUID arrays.
		/// </summary>
		[DictionarySelector("SYNTH_TRUSTED_NOT_TRUSTED_ANY", useNullAsAny: true)]
		private TypesSelector trusted;

		protected BLVisitStatFilter(IServer server)
			: base(server)
		{
		}

		/// <summary>
		/// Deserialization path that adds no work of its own and leaves everything to the base
		/// constructor.
		/// </summary>
		protected BLVisitStatFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected BLVisitStatFilter()
		{
		}

		[FilterCategory]
		[DisplayText("Player")]
		[UploadFilterDataText("logins")]
		[EditMaskString(EditMaskKeys.MaskKeyCommonLogin)]
		public UploadFilterData<string> PlayerLogin
		{
			get
			{
				return playerLogin;
			}
			set
			{
				playerLogin = value;
			}
		}

		[FilterCategory]
		[DisplayText("Nickname")]
		[UploadFilterDataText("nicknames")]
		[EditMaskString(EditMaskKeys.MaskKeyCommonLogin)]
		public UploadFilterData<string> NickName
		{
			get
			{
				return nickName;
			}
			set
			{
				nickName = value;
			}
		}

		[FilterCategory]
		[DisplayText("Short ID")]
		[UploadFilterDataText("short IDs")]
		[Feature(FeatureKeys.SHORT_ID)]
		[EditMaskString(EditMaskKeys.MaskKeyCommonTransID)]
		public UploadFilterData<int?> PlayerShortId
		{
			get
			{
				return playerShortId;
			}
			set
			{
				playerShortId = value;
			}
		}

		[FilterCategory]
		[DisplayText("Face")]
		public FaceFilter Network
		{
			get
			{
				return networkNames;
			}
			set
			{
				networkNames = value;
			}
		}

		[FilterCategory]
		[DisplayText("Trusted")]
		public TypesSelector Trusted
		{
			get
			{
				return trusted;
			}
			set
			{
				trusted = value;
			}
		}

		[FilterCategory]
		[DisplayText("Client")]
		public SessionClientSelector SessionClients
		{
			get
			{
				return sessionClients;
			}
			set
			{
				sessionClients = value;
			}
		}

		[FilterCategory]
		[DisplayText("OS")]
		public ListSelector OperatingSystems
		{
			get
			{
				return operatingSystems;
			}
			set
			{
				operatingSystems = value;
			}
		}

		[FilterCategory]
		[DisplayText("IP address")]
		[EditMaskString(EditMaskKeys.MaskKeyCommonIPAddress)]
		[InPlaceValidation]
		public string IpAddress
		{
			get
			{
				return ipAddress;
			}
			set
			{
				ipAddress = value;
			}
		}

		/// <summary>
		/// Builds the transport in two stages: object-initializer fields first, then the three
		/// query filters, with the result passed through InitFilter.
		/// </summary>
		public override object GetTransport()
		{
			// The login, nickname and short ID objects are created empty here because
			// SetUploadFilterData fills them in place below, and leaving them null would give
			// those calls nothing to fill.
			TVisitStatisticsFilter transport = new TVisitStatisticsFilter
			{
				faces = TLConverter.PrepareNetworkNamesArray(networkNames),
				trusted = TLConverter.PrepareNullableBool(trusted),
				sessionClients = TLConverter.PrepareGUIDArray(sessionClients),
				operatingSystems = TLConverter.PrepareGUIDArray(operatingSystems),
				ipAddress = TLConverter.PrepareString(ipAddress),
				login = new TPlayerLogin(),
				nickName = new TPlayerNickname(),
				shortId = new TPlayerShortId(),
			};

			// Reads through the properties rather than the fields, which return the same values
			// because the properties only pass through.
			SetUploadFilterData(PlayerLogin, transport.login);
			SetUploadFilterData(NickName, transport.nickName);
			SetUploadFilterData(PlayerShortId, transport.shortId);

			// The base InitFilter receives the transport only after every criterion is set, and
			// its result is what the caller gets.
			return InitFilter(transport);
		}

		/// <summary>
		/// Puts the period first, then the criteria in the same order as the properties are
		/// declared in this class.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"ReportPeriodWithTime", "PlayerLogin", "NickName", "PlayerShortId", "Network", "Trusted", "SessionClients", "OperatingSystems", "IpAddress"
			};
		}
	}
}
