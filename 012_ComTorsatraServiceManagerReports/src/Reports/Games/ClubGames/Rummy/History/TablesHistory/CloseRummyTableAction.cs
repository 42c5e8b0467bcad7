/*
 * Offers a "Close table" command on a selected rummy table history row. It is enabled only for
 * tables without a finish date, asks for confirmation in a CloseTableForm, and then sends the
 * close request with the form's forced choice to the record's server without waiting for the
 * result.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
    /// <summary>
    /// Closing the Table.
    /// </summary>
    class CloseRummyTableAction : SingleSelectionAction
    {
        public CloseRummyTableAction() : base() { }

        #region Overrided methods
        public override string GetCaption()
        {
            return "Close table";
        }

        /// <summary>
        /// Permission string this action reports to its base class.
        /// </summary>
        protected override string Permission
        {
            get
            {
                return "Close Rummy table (Server Explorer)";
            }
        }

        /// <summary>
        /// The cast assumes the selection is a BLRummyTable; a FinishDate equal to
        /// DateTime.MinValue is treated as a table still running.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            BLRummyTable session = (BLRummyTable)selectedObject;
            return session.FinishDate == DateTime.MinValue;
        }

        protected override void Execute(BLBase selectedObject)
        {
            CloseTableForm dialog = new CloseTableForm
            {
                Text = GetCaption(),
                Message = Resources.QUESTION_CLOSE_TABLE
            };

            // Only Cancel stops here; any other dialog result goes on to the server call.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            // The whole selected record and the dialog's IsForced flag are passed as the call
            // arguments.
            CasinoServiceMethodCall serviceCall = new CasinoServiceMethodCall(
                MethodIdCM.CLOSE_RUMMY_TABLE,
                new object[] { selectedObject, dialog.IsForced },
                selectedObject.Server);

            serviceCall.StartAsync();
        }
        #endregion Overrided methods
    }

}
