/*
 * Code-behind for the schedule view; apart from setup it only blocks edits that would clear an
 * editor's value.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule
{
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
        Justification = SuppressMessageJustifications.GeneratedCode)]
    internal partial class ScheduleView : UserControl
    {
        public ScheduleView()
        {
            this.InitializeComponent();
        }

        private void BaseEdit_OnEditValueChanging(object sender, DevExpress.Xpf.Editors.EditValueChangingEventArgs e)
        {
            // Cancelling any change to null makes the editor keep its previous value, and marking
            // the event handled stops further processing of it.
            e.IsCancel = e.NewValue == null;
            e.Handled = true;
        }
    }
}
