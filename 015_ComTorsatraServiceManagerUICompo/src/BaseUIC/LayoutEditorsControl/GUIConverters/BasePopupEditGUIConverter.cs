/*
 * Base for converters whose editor is a DevExpress popup edit: the text box shows a description of
 * the held value, and the popup edits the value itself. Setting Value stores it and then fills the
 * popup and the shown text. This happens at once, or after an asynchronous load when the converter
 * also implements IAsyncLoader. Init must run once the control exists so that CloseUp reaches
 * edit_CloseUp. There, unless the popup was cancelled, the subclass's Close writes the popup state
 * back into value, and the new description is compared with the shown text.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    public abstract class BasePopupEditGUIConverter<V, T> : BaseEditGUIConverter<V, T> where T : PopupBaseEdit
    {
        #region Constructors

        protected void Init()
        {
            control.CloseUp += edit_CloseUp;
        }

        #endregion

        #region Public Properties

        public override V Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
                if (this is IAsyncLoader asyncLoader)
                {
                    // The load result decides whether the control is refilled at all; a false
                    // result leaves the earlier content shown.
                    Load(asyncLoader);
                }
                else
                {
                    InitControl();
                }
            }
        }

        #endregion

        #region Protected Methods

        private void InitControl()
        {
            // Order matters: EditValue is set after InitPopupControl, so the description overrides
            // any EditValue a subclass assigns while filling the popup.
            InitPopupControl();
            control.EditValue = GetDescription();
        }

        private async void Load(IAsyncLoader asyncLoader)
        {
            try
            {
                if (await asyncLoader.Load())
                {
                    // The continuation after await may not be on the control's thread, so filling
                    // goes through Invoke, which marshals only when needed; any exception from the
                    // load is reported through MessageHelper rather than rethrown.
                    Invoke(InitControl);
                }
            }
            catch (Exception exc)
            {
                MessageHelper.ProcessError(exc);
            }
        }

        private bool Check()
        {
            // Keeps work away from a control that was never assigned or is being torn down.
            return control != null && !control.IsDisposed && !control.Disposing;
        }

        private void Invoke(MethodInvoker methodToInvoke)
        {
            if (!Check())
            {
                return;
            }
            if (control.InvokeRequired)
            {
                // BeginInvoke may raise exception
                if (Check())
                {
                    control.BeginInvoke(methodToInvoke);
                }
            }
            else
            {
                if (Check())
                {
                    methodToInvoke();
                }
            }
        }

        protected abstract void InitPopupControl();

        protected virtual string GetDescription()
        {
            // The default description is the value's own text, so value must be set before this
            // runs.
            return value.ToString();
        }

        protected abstract void Close();

        #endregion

        #region Protected Fields

        protected V value;

        #endregion

        #region Private Methods

        private void edit_CloseUp(object sender, CloseUpEventArgs e)
        {
            // A cancelled popup skips Close, so both value and the shown text stay as they were.
            if (e.CloseMode == PopupCloseMode.Cancel)
            {
                return;
            }
            Close();

            // When closing popup check if anything has changed.
            // When changed, then set the control's EditValue to display changes
            if (Equals(control.EditValue, GetDescription()))
            {
                e.AcceptValue = false;
            }
            else
            {
                e.Value = GetDescription();
                // Listeners are notified only when the description text differs, so a close whose
                // changes leave the description the same raises no change.
                OnEditValueChanged();
            }
        }
        #endregion
    }
}
