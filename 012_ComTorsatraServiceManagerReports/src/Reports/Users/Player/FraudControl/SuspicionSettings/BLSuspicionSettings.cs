/*
 * Read-only business object for a server's suspicion settings: whether users are checked against
 * the black list, and the maximum ratio. Its constructor copies both values from a
 * TSuspicionSettings transport, converting maxRatio with TLConverter.GetDecimal. Both properties
 * are tied to feature keys, and the caption and property order describe how the object is
 * displayed.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.SuspicionSettings
{
    [ClassVersion("1.3")]
    internal class BLSuspicionSettings : BLReportBase
    {
        /// <summary>
        /// Both properties are get-only, so this is the only place their values are set.
        /// </summary>
        protected BLSuspicionSettings(TSuspicionSettings transport, BizLogic.IServer server) : base(transport, server)
        {
            this.CheckUserInBlackList = transport.checkUserInBlackList;
            this.MaxRatio = TLConverter.GetDecimal(transport.maxRatio);
        }

        protected BLSuspicionSettings()
        {
        }

        #region BLBase implementation

        public override string GetCaption()
        {
            return "Suspicion Settings";
        }

        /// <summary>
        /// Fixes the order in which the two properties are listed, using nameof so a rename keeps
        /// the list in step.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(CheckUserInBlackList),
                nameof(MaxRatio),
            };
        }

        #endregion

        #region Properties

        [DisplayText("")]
        [CommonCategory]
        [Feature(FeatureKeys.BLACK_LIST)]
        public bool CheckUserInBlackList { get; }

        [DisplayText("")]
        [CommonCategory]
        [Feature(FeatureKeys.SUSPICION_PLAYER_BETPAYOUT)]
        public decimal MaxRatio { get; }

        #endregion
    }
}
