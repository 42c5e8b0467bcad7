/*
 * Date-range filter for a points report whose wallet is chosen by code, not by the user.
 * GetTransport looks up the session's wallet types that carry the Points attribute and takes the
 * first key as the wallet. It then adds the selected faces and runs the inherited InitFilter on
 * the same TAccountingFilter.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    [NoPaging()]
    [ClassVersion("1.5")]
    [Serializable()]
    internal class BLCompPointsWalletFilter : BLDateFilter
    {
        [FaceSelector(FeatureKeys.FACE_ACCOUNTING)]
        FaceFilter networkNames = null;

        protected BLCompPointsWalletFilter(ServiceManager.BizLogic.IServer server) : base(server) { }
        protected BLCompPointsWalletFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLCompPointsWalletFilter() { }

        [Feature(FeatureKeys.FACE_ACCOUNTING)]
        [DisplayText("Face")]
        [FilterCategory()]
        public FaceFilter NetworkNames
        {
            get { return networkNames; }
            set { networkNames = value; }
        }

        public override object GetTransport()
        {
            // First throws InvalidOperationException if there is no points wallet type. If there
            // are several, the key enumerated first wins.
            BLBaseGUID walletId = SessionDataCache.Instance[Server].GetWalletTypes(WalletAttribute.Points).Keys.First();

            TAccountingFilter tFilter = new TAccountingFilter();
            tFilter.wallet = TLConverter.PrepareGuid(walletId);
            tFilter.faces = TLConverter.PrepareNetworkNamesArray(networkNames);
            InitFilter(tFilter);

            return tFilter;
        }

        public override string[] GetOrderProperties()
        {
            // Only faces and the date are listed, because the wallet is not a user choice.
            return new string[] { "NetworkNames", "Date" };
        }
    }
}
