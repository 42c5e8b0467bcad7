/*
 * Server-wide purchase filter that adds a face selection and a player login filter to the shared
 * fields. InitFilter copies the chosen faces into the transport's face names and lets
 * SetUploadFilterData fill playerLoginFilterGuid and playerLogin from Player, then defers to the
 * base InitFilter. GetOrderProperties places Faces and Player between the date period and the
 * dictionary selectors.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Purchases
{
	[Serializable]
	[ClassVersion("1.0")]
	internal class PurchaseReportServerFilter : PurchaseReportFilter
	{
		/// <summary>
		/// The QueryFilterSelector attribute is on the field, and the edit mask and upload
		/// attributes are on the Player property, the same split the base class uses for its
		/// selectors.
		/// </summary>
		[QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
		private UploadFilterData<string> player;

		[FilterCategory]
		[DisplayText("Face")]
		public FaceFilter Faces { get; set; }

		[FilterCategory]
		[DisplayText("Player")]
		[EditMaskString(EditMaskKeys.Login)]
		[UploadFilterDataText("logins")]
		public UploadFilterData<string> Player
		{
			get
			{
				return player;
			}
			set
			{
				player = value;
			}
		}

		public PurchaseReportServerFilter()
		{
		}

		public PurchaseReportServerFilter(IServer server)
			: base(server)
		{
		}

		public PurchaseReportServerFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			TPurchaseListFilter typed = (TPurchaseListFilter)baseFilter;
			typed.face = global::Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareNetworkNamesArray(Faces);
			// Both transport fields are passed by ref so the helper can set them from the single
			// UploadFilterData value.
			BLReportBaseFilter.SetUploadFilterData(Player, ref typed.playerLoginFilterGuid, ref typed.playerLogin);
			return base.InitFilter(baseFilter);
		}

		public override string[] GetOrderProperties()
		{
			// The entries must match the declared names, so Faces is used here and not its display
			// text Face.
			return new string[6] { "DatePeriod", "Faces", "Player", "ProductType", "PriceType", "Status" };
		}
	}
}
