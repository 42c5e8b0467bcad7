/*
 * Row of the BM adjustment report. The BLPlayerBaseAdjustment base is built from the same
 * TAdjustment transport, and this class adds only the Face column, its caption and the column
 * order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Global;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
    /// <summary>
    /// Содержит всю инф-ю об одном событии отчета «Account Bonus Adjustment»
    /// </summary>
    [ClassVersion("1.5")]
    internal class BLAccBonusAdjustments : BLPlayerBaseAdjustment
    {
        #region Serialization/Deserialization

        /// <summary>
        /// Конструктор для сериализации/десериализации
        /// </summary>
        protected BLAccBonusAdjustments()
        {
        }

        /// <summary>
        /// Конструктор на сервере
        /// </summary>
        /// <param name="adjustment"> Транспортный объект </param>
        /// <param name="server"> Cервер, откуда получена информация </param>
        protected BLAccBonusAdjustments(TAdjustment adjustment, IServer server) : base(adjustment, server)
        {
            // Face is copied as-is from the transport with no conversion. It has only a getter, so
            // it is fixed once construction ends.
            Face = adjustment.face;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Face
        /// </summary>
        [CommonCategory]
        [DisplayText("Face")]
        public string Face
        {
            get;
        }

        #endregion

        #region Invoke support

        /// <summary>
        /// Fixed caption text shown for rows of this type.
        /// </summary>
        public override string GetCaption()
        {
            return "BM Adjustment";
        }

        /// <summary>
        /// Face comes first, followed by the base class properties Date, Initiator, ShortId,
        /// Player, Amount and Comment. nameof keeps every entry tied to a real property name at
        /// compile time.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                {
                    nameof(Face), nameof(Date), nameof(Initiator), nameof(ShortId), nameof(Player), nameof(Amount),
                    nameof(Comment)
                };
        }

        #endregion
    }
}
