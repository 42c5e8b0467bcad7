/*
 * Filter for the rummy table group report. Its attributed properties make up the filter panel, and
 * GetTransport turns the current selections into a TRummyTableGroupFilter. The list of game names
 * sent is narrowed by the selected currencies. The setting ID is stored as a GUID but edited as a
 * short string.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Linq;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
	[Serializable, Paging, ClassVersion("1.11")]
	internal class BLRummyTableGroupFilter : BLReportBaseFilter
	{
		/// <summary>
		/// Marked NonSerialized, so the setting ID is not kept when the filter is serialized and is
		/// null after deserialization.
		/// </summary>
		[NonSerialized] private BLBaseGUID settingId;

		protected BLRummyTableGroupFilter()
		{
		}

		protected BLRummyTableGroupFilter(IServer server) : base(server)
		{
		}

		protected BLRummyTableGroupFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		/// <summary>
		/// Date period.
		/// </summary>
		[FilterCategory, DisplayText("Date period")]
		public BLDateTimeRange DatePeriod { get; set; }

		/// <summary>
		/// The status of the table group
		/// </summary>
		[FilterCategory, DisplayText("Status")]
		[field: BooleanSelector("Enabled", "Disabled")]
		public BooleanSelector Status { get; set; }

		/// <summary>
		/// Money type
		/// </summary>
		[FilterCategory, DisplayText("Currency")]
		[field: GamesCurrencySelector(false)]
		public WalletGroupedMultiSelector MoneyType { get; set; }

		/// <summary>
		/// Game
		/// </summary>
		[FilterCategory, DisplayText("Game")]
		public RummyGamesMultiSelector GameType { get; set; }

		/// <summary>
		/// Name
		/// </summary>
		[FilterCategory, DisplayText("Name"), EditMaskString(EditMaskKeys.ShortString)]
		public string TableName { get; set; }

		/// <summary> Table settings id </summary>
		[FilterCategory]
		[DisplayText("Table setting ID")]
		[EditMaskString(EditMaskKeys.GUID)]
		public string SettingId
		{
			// BLHelper converts in both directions between the stored GUID and the text shown in
			// the editor.
			get => BLHelper.GuidToShortString(settingId);
			set => settingId = BLHelper.StringToGuid(value);
		}

		/// <summary>
		/// Game names come from the game selector, filtered by the ids selected in MoneyType, so
		/// changing the currency changes which games are sent. InitFilter is applied to the filled
		/// transport before it is returned.
		/// </summary>
		public override object GetTransport()
		{
			TRummyTableGroupFilter filter = new TRummyTableGroupFilter
			{
				datePeriod = DatePeriod.PrepareDateRange(false),
				activity = Status.Selected,
				gameNames = GameType.GetGameNames(MoneyType.GetSelectedIds()).ToArray(),
				name = TableName.PrepareString(),
				settingId = settingId.PrepareGuid()
			};
			InitFilter(filter);
			return filter;
		}

		public override string[] GetOrderProperties()
		{
			return new[] { "DatePeriod", "MoneyType", "TableName", "GameType", "Status", "SettingId" };
		}
	}
}
