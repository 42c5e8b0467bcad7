/*
 * Code-behind that loads the XAML view and lets grid rows be dragged over it.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    public partial class VerifiableFieldView : UserControl
    {
        public VerifiableFieldView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Always offers a move and marks the event handled, whatever is being dragged.
        /// </summary>
        private void DataViewBase_OnDragRecordOver(object sender, DragRecordOverEventArgs e)
        {
            e.Effects = DragDropEffects.Move;
            e.Handled = true;
        }
    }
}
