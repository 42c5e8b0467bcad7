#region Using directives

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.ReportsBase;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.DefaultGameMachineSettings
{
    /// <summary>
    /// The edit game machine setting action class.
    /// </summary>
    internal class EditGameMachineSettingAction : Com.Torsatra.ServiceManager.ReportsBase.SingleSelectionAction
    {
        #region Public members

        #region Overrides of the Action

        /// <summary>
        /// Gets the caption.
        /// </summary>
        /// <returns>Position caption (text could be displayed in the column header, property window, etc.).</returns>
        public override string GetCaption()
        {
            return "Edit game machine setting";
        }

        #endregion

        #endregion

        #region Private members

        #region Overrides of the Action

        /// <summary>
        /// Gets the permission.
        /// </summary>
        protected override string Permission
        {
            // The exact text is the permission name this action requires, so editing the string
            // changes which permission is needed.
            get { return "Edit casino game machine setting"; }
        }

        /// <summary>
        /// Executes the specified entity.
        /// </summary>
        /// <param name="selectedObject">The selected object.</param>
        protected override void Execute(Com.Torsatra.ServiceManager.BizLogic.BLBase selectedObject)
        {
            // The cast requires the selected row to be a BLGameMachineSettings. Any other type
            // throws InvalidCastException. Call shows the form without blocking, so Execute
            // returns at once.
            new GameMachineSettingActionLogic((Reports.Games.Casino.Settings.DefaultGameMachineSettings.BLGameMachineSettings)selectedObject).Call();
        }

        #endregion

        #endregion
    }
}
