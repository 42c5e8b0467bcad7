/*
 * Business-side bonus setting for an offline prize, which carries only a free-text Comment beyond
 * the base data. It is built from a TOfflinePrizeBonusSetting transport, copied by Clone, and
 * turned back into a transport that holds the comment. OfflinePrizeBonusSettingBean adds nothing
 * to its base bean.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.OfflinePrize
{
	internal class BLOfflinePrizeBonusSetting : BLBaseBonusSetting
	{
		public BLOfflinePrizeBonusSetting(BLBaseGUID offlinePrize)
			: base(offlinePrize)
		{}

		public BLOfflinePrizeBonusSetting(TOfflinePrizeBonusSetting bonusSetting, IServer server)
			: base(bonusSetting)
		{
			Comment = bonusSetting.comment;
		}

		/// <summary>
		/// Copy constructor used only by Clone; the base copies the shared fields and Comment is
		/// copied here.
		/// </summary>
		private BLOfflinePrizeBonusSetting(BLOfflinePrizeBonusSetting other)
			: base(other)
		{
			Comment = other.Comment;
		}

		public string Comment { get; set; }

		/// <summary>
		/// The base class fills in the shared fields, so this transport sets only comment.
		/// </summary>
		protected override TAbstractBonusSetting CreateBonusSettingTransport()
		{
			return new TOfflinePrizeBonusSetting
			{
				comment = Comment
			};
		}

		public override BLBaseBonusSetting Clone()
		{
			return new BLOfflinePrizeBonusSetting(this);
		}
	}

	internal class OfflinePrizeBonusSettingBean : BaseBonusSettingBean
	{}
}
