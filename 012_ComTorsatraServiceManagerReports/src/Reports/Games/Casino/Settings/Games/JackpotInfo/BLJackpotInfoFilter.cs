/*
 * Holds the criteria a user sets for the jackpot list report and turns them into a
 * TJackpotsListFilter transport object for the server. The private fields back the public
 * properties, whose attributes supply display text, category, feature gating and edit mask.
 * GetOrderProperties gives the properties' display order by name. GetTransport reads the fields,
 * converts each selector to an array through TLConverter, then passes the result to InitFilter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo {
	[ClassVersion("1.21")]
	[Paging]
	[Serializable]
	internal class BLJackpotInfoFilter: BLReportBaseFilter {
		private FaceFilter faceNames;
		private string name;
		[JackpotCurrencySelector]
		private WalletGroupedMultiSelector wallets;
		[DictionarySelector("SYNTH_JACKPOT_TYPE", true)]
		private ListSelector jackpotType;
		[DictionarySelector("DYID_JACKPOT_STATUS", true)]
		private ListSelector statuses;
		private BLDateTimeRange reportingPeriod;

		protected BLJackpotInfoFilter() { }

		protected BLJackpotInfoFilter(IServer server): base(server) {
			// Only this constructor seeds the reporting period with a default range; the
			// parameterless and serialization constructors leave the field as the base or
			// deserialization sets it.
			this.reportingPeriod = BLDateTimeRange.CreateDefaultRange();
		}

		protected BLJackpotInfoFilter(SerializationInfo si, StreamingContext ctx): base(si, ctx) { }

		public override Object GetTransport() {
			// wallets is dereferenced to call GetSelectedIds, so it must be non-null here, while
			// the other selectors are handed whole to the converter.
			TJackpotsListFilter baseFilter = new TJackpotsListFilter {
				name = this.name,
				wallets = TLConverter.PrepareGUIDArray(wallets.GetSelectedIds()),
				jackpotTypes = TLConverter.PrepareGUIDArray(jackpotType),
				statuses = TLConverter.PrepareGUIDArray(statuses),
				faceNames = TLConverter.PrepareNetworkNamesArray(faceNames),
				reportingPeriod = TLConverter.PrepareDateRange(this.reportingPeriod, false)
			};

			// The base-class InitFilter receives the filled object before it is returned, so it
			// runs after every field above has been copied.
			InitFilter(baseFilter);

			return baseFilter;
		}

		[DisplayText("Face")]
		[FilterCategory]
		public FaceFilter FaceNames {
			get => faceNames;
			set => faceNames = value;
		}

		[DisplayText("Jackpot name")]
		[EditMaskString(EditMaskKeys.MaskString | EditMaskKeys.ISO)]
		[FilterCategory]
		public string JackpotName {
			get => name;
			set => name = value;
		}

		[DisplayText("Currency")]
		[Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
		[FilterCategory]
		public WalletGroupedMultiSelector Wallets {
			get => wallets;
			set => wallets = value;
		}

		[DisplayText("Status")]
		[FilterCategory]
		public ListSelector Statuses {
			get => statuses;
			set => statuses = value;
		}

		[DisplayText("Jackpot type")]
		[FilterCategory]
		public ListSelector JackpotType {
			get => jackpotType;
			set => jackpotType = value;
		}

		[DisplayText("Reporting period")]
		[FilterCategory]
		public BLDateTimeRange ReportingPeriod {
			get => reportingPeriod;
			set => reportingPeriod = value;
		}

		public override String ToString() {
			return "Jackpot List Filter";
		}

		/// <summary>
		/// These strings must match the public property names exactly, e.g. "JackpotName" rather
		/// than the field name.
		/// </summary>
		public override String[] GetOrderProperties() {
			return new String[] {
				"ReportingPeriod",
				"FaceNames",
				"JackpotName",
				"JackpotType",
				"Wallets",
				"Statuses"
			};
		}
	}
}
