/*
 * Holds one row of the bonus list, built from a TMailingListRecord and a server by the
 * BLMailingListRecord base. It adds two values: Face, read from the inherited Player on each
 * access, and Withdraws, copied once from record.withdraws. GetOrderProperties gives the order of
 * the row's properties by name.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList
{
    /// <summary>
    ///     Player Bonus List Record
    /// </summary>
    [ClassVersion("1.10")]
    internal class BLBonusListRecord : BLMailingListRecord
    {
        #region Constructors

        /// <summary>
        /// Leaves Withdraws at its default of 0, because the get-only property can be set only in a
        /// constructor.
        /// </summary>
        protected BLBonusListRecord() { }

        /// <summary>
        ///     Fill with DB data
        /// </summary>
        /// <param name="record"></param>
        /// <param name="server"></param>
        protected BLBonusListRecord(TMailingListRecord record, IServer server) : base(record, server)
        {
            // Runs after the base constructor has filled the shared values from the same record.
            Withdraws = record.withdraws;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Face
        /// </summary>
        [CommonCategory]
        [DisplayText("Face")]
        [DefaultHidden]
        public string Face => Player.Face;

        /// <summary>
        ///     Withdraws
        /// </summary>
        [CommonCategory]
        [DisplayText("Number of withdraws")]
        [Feature(Registrators.FeatureKeys.CASHOUTS)]
        public long Withdraws { get; }

        #endregion

        #region Overriding methods and properties

        /// <summary>
        ///     Get Grid Properties
        /// </summary>
        /// <returns></returns>
        public override string[] GetOrderProperties()
        {
            // Uses nameof for each name, so renames stay in step. Selection comes first and
            // Withdraws last, and Face is listed even though it is marked DefaultHidden.
            return new[]
            {
                nameof(Selection),
                nameof(Face),
                nameof(ShortId),
                nameof(Login),
                nameof(PlayerAttributes),
                nameof(PlayerEmail),
                nameof(RegistrationDate),
                nameof(PlayerFullName),
                nameof(Sex),
                nameof(Balance),
                nameof(NotLoggedInDays),
                nameof(Deposits),
                nameof(Withdraws)
            };
        }

        #endregion
    }
}
