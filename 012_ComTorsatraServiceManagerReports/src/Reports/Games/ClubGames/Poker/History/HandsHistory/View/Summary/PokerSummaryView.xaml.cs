/*
 * Code-behind for the poker hand summary control. New items in the grid trigger a best fit of the
 * columns. The rich edit box loses Ctrl+F and its context menu items and gets a transparent
 * background. Its document defaults are set on load and again after every document load.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.RichEdit;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Summary
{
    /// <summary>
    ///     Interaction logic for PokerSummaryView.xaml
    /// </summary>
    internal partial class PokerSummaryView : UserControl
    {
        public PokerSummaryView()
        {
            this.InitializeComponent();
        }

        private void DataControlBase_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            var tableView = this.GridControl.View as TableView;
            // Only a TableView can best-fit here, so any other view kind is left unchanged.
            tableView?.BestFitColumns();
        }

        private void RichEditControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            var richEditControl = (RichEditControl)sender;
            // Ctrl+F no longer reaches the rich edit control as a shortcut.
            richEditControl.RemoveShortcutKey(System.Windows.Forms.Keys.F, System.Windows.Forms.Keys.Control);
            richEditControl.ActiveView.BackColor = System.Drawing.Color.Transparent;
            SetDefaultDocumentProperties(richEditControl);
        }

        private void RichEditControl_OnDocumentLoaded(object sender, EventArgs e)
        {
            // Each document load gets the same defaults, which OnLoaded alone would set only once.
            SetDefaultDocumentProperties((RichEditControl)sender);
        }

        private static void SetDefaultDocumentProperties(RichEditControl richEditControl)
        {
            // Spacing follows the control's FontStretch, converted to its OpenType number. Lines
            // use multiple spacing with a 1.75 multiplier.
            richEditControl.Document.DefaultCharacterProperties.Spacing = richEditControl.FontStretch.ToOpenTypeStretch();
            richEditControl.Document.DefaultParagraphProperties.LineSpacingType =
                DevExpress.XtraRichEdit.API.Native.ParagraphLineSpacing.Multiple;
            richEditControl.Document.DefaultParagraphProperties.LineSpacingMultiplier = 1.75f;
        }

        private void RichEditControl_OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // The popup still opens, but its item list is emptied first.
            e.Menu.Items.Clear();
        }
    }
}
