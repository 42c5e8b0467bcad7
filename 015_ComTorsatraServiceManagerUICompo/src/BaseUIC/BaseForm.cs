/*
 * Base WinForms form that centers itself on screen, runs delegates on its UI thread while logging
 * any exception they throw, and clears and then records keyboard focus tracking once it is shown.
 * Subclasses use the protected Invoke to touch controls from background threads.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpf.Bars;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;

using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    public class BaseForm : XtraForm
    {
        protected
            BaseForm()
        {
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Off the UI thread, the delegate runs synchronously on the UI thread, and any exception
        /// is logged and rethrown so base Invoke hands it back to the caller. On the UI thread it
        /// runs directly and is not logged.
        /// </summary>
        protected void Invoke(MethodInvoker methodToInvoke)
        {
            if (InvokeRequired)
            {
                base.Invoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            methodToInvoke();
                        }
                        catch (Exception ex)
                        {
                            MessageHelper.LogGUIError(ex);
                            throw;
                        }
                    }
                ));
            }
            else
            {
                methodToInvoke();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Runs after base.OnShown, so Shown handlers have already finished; the observer is
            // cleared before focus is saved.
            FocusObserver.Reset();
            FocusObserver.SaveFocus(true);
        }
    }
}
