/*
 * Filters the casino games list by currency wallets and faces. It is serializable through a
 * streaming constructor, so the two selections live in private fields. GetTransport creates the
 * transport filter object and passes it to InitFilter, which copies wallets as a GUID array and
 * faces as a name array before handing the object to the base class for its shared fields.
 * GetOrderProperties puts Faces ahead of Wallets.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
	[Serializable]
	[Paging]
	[ClassVersion("1.0")]
	internal class CasinoGamesListFilter : BLReportBaseFilter
	{
		private FaceFilter faces;

		[AllCurrencySelector(false)]
		private WalletGroupedMultiSelector wallets;

		public CasinoGamesListFilter()
		{
		}

		protected CasinoGamesListFilter(IServer server) : base(server)
		{
		}

		/// <summary>
		/// Used when the filter is deserialized; field values come back through the base class.
		/// </summary>
		protected CasinoGamesListFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		[DisplayText("Currency")]
		[FilterCategory]
		public WalletGroupedMultiSelector Wallets
		{
			get => wallets;
			set => wallets = value;
		}

		[DisplayText("Face")]
		[FilterCategory]
		public FaceFilter Faces
		{
			get => faces;
			set => faces = value;
		}

		public override object GetTransport()
		{
			var transport = new TGamesListFilter();
			InitFilter(transport);

			return transport;
		}

		/// <summary>
		/// The argument is cast to TGamesListFilter, so it must be that type or a subclass.
		/// GetTransport meets this by creating one.
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			var transportFilter = (TGamesListFilter) baseFilter;

			transportFilter.wallets = TLConverter.PrepareGUIDArray(wallets);
			transportFilter.faceNames = TLConverter.PrepareNetworkNamesArray(faces);

			return base.InitFilter(baseFilter);
		}

		public override string[] GetOrderProperties() => new[] { "Faces", "Wallets" };
	}
}
