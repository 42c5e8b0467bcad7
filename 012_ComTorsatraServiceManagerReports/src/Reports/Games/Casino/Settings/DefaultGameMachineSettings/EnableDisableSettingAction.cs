#region Using directives

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.DefaultGameMachineSettings
{
    /// <summary>
    /// The enable/disable game machine setting action class.
    /// </summary>
    internal class EnableDisableSettingAction : Com.Torsatra.ServiceManager.ReportsBase.SingleSelectionAction
    {
        #region Public members

        #region Overrides of the Action

        /// <summary>
        /// Gets the caption.
        /// </summary>
        /// <returns>Position caption (text could be displayed in the column header, property window, etc.).</returns>
        public override string GetCaption()
        {
            return "Enable/Disable setting";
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
            get { return "Enable/Disable casino game machine setting"; }
        }

        /// <summary>
        /// Executes the specified entity.
        /// </summary>
        /// <param name="selectedObject">The selected object.</param>
        protected override void Execute(Com.Torsatra.ServiceManager.BizLogic.BLBase selectedObject)
        {
            var machineSettings = (Reports.Games.Casino.Settings.DefaultGameMachineSettings.BLGameMachineSettings)selectedObject;
            // The toggle is done on a copy, so the selected row keeps its current Enabled value.
            var gameSettings = new Reports.Games.Casino.Settings.DefaultGameMachineSettings.BLGameMachineSettings(machineSettings);
            // Only Enabled changes. Every other field is sent exactly as copied from the row.
            gameSettings.Enabled = !gameSettings.Enabled;

            // The copy is sent with no completion callback, and StartAsync returns before the
            // server answers, so this method never sees the result.
            var methodCall = new CasinoServiceMethodCall(MethodIdCM.SET_SLOT_MACHINE_SETTINGS, new object[] { gameSettings }, machineSettings.Server);
            methodCall.StartAsync();
        }

        #endregion

        #endregion
    }
}
