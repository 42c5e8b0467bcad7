/*
 * The read-only counterpart of the payout table view. Show creates the control from the subclass
 * and places it in a new GroupForm, and OnLoad then adds the table name to the title and passes
 * the table to the subclass's Init on the form thread.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    abstract class BaseViewPayoutTableView<T, V> : IViewPayoutTableView where T : BLBasePayoutTable where V : Control
    {
        private GroupForm form;
        private T payoutTable;
        protected V control;

        #region IViewPayoutTableView Members

        void IViewPayoutTableView.Show()
        {
            // The form is created here, so Show must run before OnLoad, which uses it to marshal
            // and set the title.
            control = CreateControl();
            form = new GroupForm();
            form.AddControl(control);
            form.Text = string.Format(@"{0}:", Resources.VIEW_PAYOUT_TABLE);
            form.Show();
        }

        void IViewPayoutTableView.OnLoad(bool isLoaded, BLBasePayoutTable payoutTable)
        {
            Invoke(() =>
            {
                // A failed load leaves the form showing an empty control with the bare title.
                if (isLoaded)
                {
                    this.payoutTable = (T)payoutTable;
                    form.Text += payoutTable.Name;
                    this.Init(this.payoutTable);
                }
            });
        }

        #endregion

        protected abstract void Init(T payoutTable);

        protected abstract V CreateControl();

        private void Invoke(MethodInvoker methodToInvoke)
        {
            // Same marshalling as the edit view: the load callback can come from a worker thread.
            if (form.InvokeRequired)
            {
                form.Invoke(methodToInvoke);
            }
            else
            {
                methodToInvoke();
            }
        }
    }
}
