/*
 * Adapts a WinForms control and PayoutTableForm to IPayoutTableView for tables of type T. It
 * places the editor control in the form, reads and writes the table name through the form, and
 * runs presenter callbacks on the form's thread. On a successful load it keeps the typed table,
 * enables saving, adds the name to the title and hands the table to the subclass's Init.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    abstract class BasePayoutTableView<T, V> : IPayoutTableView where T : BLBasePayoutTable where V : Control
    {
        protected readonly PayoutTableForm form;
        protected readonly V control;
        protected T payoutTable;
        private BasePayoutTablePresenter presenter;

        protected BasePayoutTableView(V control, PayoutTableForm form)
        {
            this.control = control;
            this.form = form;
            form.AddControl(control);
        }

        public void SetPresenter(BasePayoutTablePresenter presenter)
        {
            this.presenter = presenter;
        }

        public string Name
        {
            get { return form.TableName; }
            set { form.TableName = value; }
        }

        #region IPayoutTableView Members

        void IPayoutTableView.Init(BLBasePayoutTable payoutTable)
        {
            // The cast throws InvalidCastException if the presenter passes a table that is not a
            // T.
            Invoke(() => Init((T)payoutTable));
        }

        void IPayoutTableView.OnLoad(bool isLoaded, BLBasePayoutTable payoutTable)
        {
            Invoke(() =>
            {
                if (isLoaded)
                {
                    this.payoutTable = (T)payoutTable;
                    form.EnableSave(true);
                    // Appends to the existing title, so each successful load adds the name once
                    // more.
                    form.Text += payoutTable.Name;
                    Name = payoutTable.Name;
                    this.Init(this.payoutTable);
                }
            });
        }

        void IPayoutTableView.OnSave(bool isLoaded)
        {
            form.OnSave(isLoaded);
        }

        public virtual void Show()
        {
            control.Show();
            control.BringToFront();
        }

        #endregion

        public PayoutTableForm Form
        {
            get { return form; }
        }

        protected abstract void Init(T payoutTable);

        private void Invoke(MethodInvoker methodToInvoke)
        {
            // Callbacks from task continuations can arrive on a worker thread, and form controls
            // may only be touched on the thread that created them.
            if (form.InvokeRequired)
            {
                form.Invoke(methodToInvoke);
            }
            else
            {
                methodToInvoke();
            }
        }

        public void OnLoadPayoutTables(bool isLoaded, IDictionary<BLBaseGUID, string> payoutTables)
        {
            // Moves the loaded copy list onto the form thread before the presenter shows its
            // selection form.
            Invoke(() => presenter.OnLoadPayoutTables(isLoaded, payoutTables));
        }
    }
}
