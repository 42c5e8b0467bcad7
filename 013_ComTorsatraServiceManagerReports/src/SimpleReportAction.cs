using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Special base class for specific actions. Should be used in common cases, or wrap actions.
    /// Base Execute method is common for all kind of actions.
    /// Execute(objects, server) must execute the specific action
    /// </summary>
    public abstract class SimpleReportAction<T> : MultiSelectionReportAction
    {
        protected abstract IReadOnlyList<T> GetExecutableObjects(IEnumerable<T> objects, IServer server);
        
        protected abstract string GetSingleMessage(T singleObject);

        protected abstract string GetMultiMessage(IReadOnlyList<T> objects);

        protected abstract System.Threading.Tasks.Task Execute(IReadOnlyList<T> objects, IServer server);

        protected virtual string YesButtonText => "Yes";
        protected virtual string NoButtonText => "No";

        /// <summary>
        /// Order of overrided methods calling: CheckState->Execute.
        /// If any object passed to CheckState, the Execute will calling after confimation dialog
        /// </summary>
        /// <param name="selectedObjects">array of selected objects</param>
        /// <returns>Action state (normal, disabled, invisible)</returns>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // Every selected object must be of type T or the cast throws while enumerating; an
            // empty selection makes First throw.
            var selT = selectedObjects.Cast<T>();
            // The server is taken from the first selected object only.
            var server = selectedObjects.First().Server;

            return GetExecutableObjects(selT, server).Any();
        }

        /// <param name="selectedObjects">objects selected at the tree</param>
        /// <param name="server">server where objects located</param>
        protected override async void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var selT = selectedObjects.Cast<T>();
            // The executable subset is computed again here because the selection may have changed
            // since CheckState.
            var execObj = GetExecutableObjects(selT, server);
            // With exactly one object the single message is used; zero or several objects use the
            // multi message.
            string message = execObj.Count == 1 ? GetSingleMessage(execObj.First()) : GetMultiMessage(execObj);

            string result = MessageDialog.Show(message, GetCaption(),
                                               MessageBoxIcon.Question, true,
                                               new[] { YesButtonText, NoButtonText });

            // Any answer other than the Yes text, including closing the dialog, cancels the
            // action.
            if (result != YesButtonText)
                return;

            try
            {
                await Execute(execObj, server);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }
    }
}
