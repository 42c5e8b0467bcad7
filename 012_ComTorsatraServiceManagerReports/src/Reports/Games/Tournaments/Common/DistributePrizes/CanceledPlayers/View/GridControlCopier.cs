/*
 * Builds tab-separated text from a DevExpress WPF grid and puts it on the clipboard. Each public
 * Copy method picks row handles, either the current selection or 0 to VisibleRowCount - 1.
 * GetRowsText then makes one line per row, GetRowText joins the visible columns' cell texts with
 * tabs, and GetCellText reads each cell's text from its rendered visual children, not from the
 * data source. The two row copies put a header line first, built from the same visible-column
 * filter so headers and cells line up. CopyColumn writes cell texts only, one per line.
 */
using Com.Torsatra.ServiceManager.Helpers;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.CanceledPlayers.View
{
    /// <summary>
    /// DevExpress doesn't provide the methods for copying to clipboard in data grid for WPF.<br/>
    /// This class is used to do the kind of copying in the grid control.<br/>
    /// Alternative links for WPF controls:
    /// https://www.devexpress.com/Support/Center/Question/Details/KA-9736
    /// https://supportcenter.devexpress.com/ticket/details/t705677
    /// https://supportcenter.devexpress.com/ticket/details/t727312
    /// https://www.devexpress.com/Support/Center/Question/Details/KA-10187
    /// https://www.devexpress.com/Support/Center/Question/Details/KA-9654
    /// https://www.devexpress.com/Support/Center/Question/Details/KA-9736 
    /// </summary>
    internal class GridControlCopier
    {
        /// <summary>
        /// The grid every method reads from; the copier keeps no other state.
        /// </summary>
        private readonly GridControl gridControl;

        public GridControlCopier(GridControl gridControl)
        {
            this.gridControl = gridControl;
        }

        /// <summary>
        /// Collects each visible text piece in the cell and joins the non-blank ones with one
        /// space. For example, an editor showing "12" next to a text block "EUR" gives "12 EUR",
        /// and a cell with nothing visible gives an empty string.
        /// </summary>
        string GetCellText(int rowHandle, ColumnBase column)
        {
            var values = new List<string>();

            var editorsOrTextBlocks = LayoutTreeHelper.GetVisualChildren(gridControl.View.GetCellElementByRowHandleAndColumn(rowHandle, column));
            foreach (DependencyObject editorOrTextBlock in editorsOrTextBlocks)
            {
                // IsVisible property doesn't work properly with editor in other cases below
                if ((editorOrTextBlock is UIElement uiElement) && (!uiElement.IsVisible))
                {
                    continue;
                }

                // Editors give their DisplayText, so the copy holds the formatted text shown in
                // the cell rather than the raw value.
                if (editorOrTextBlock is InplaceBaseEdit editor)
                {
                    values.Add(editor.DisplayText);
                    continue;
                }
                if (!(editorOrTextBlock is TextBlock textBlock))
                {
                    continue;
                }

                // Plain Text is taken as it is; only when Text is null or empty are the block's
                // Run children from the logical tree read instead.
                if (!string.IsNullOrEmpty(textBlock.Text))
                {
                    values.Add(textBlock.Text);
                    continue;
                }

                var runs = LayoutTreeHelper
                    .GetLogicalChildren((DependencyObject)textBlock)
                    .Where((DependencyObject child) => child is Run)
                    .Cast<Run>();
                values.AddRange(runs.Select((Run run) => run.Text));
            }

            // Blank and whitespace-only pieces are dropped before joining, so they add no stray
            // separators.
            return string.Join(" ", 
                values.Where((string part) => !string.IsNullOrWhiteSpace(part)));
        }

        /// <summary>
        /// One output line: the cell texts of the visible columns, in Columns order, separated by
        /// tabs.
        /// </summary>
        string GetRowText(int rowHandle)
        {
            var values = gridControl.Columns
                .Where((GridColumn column) => column.Visible)
                .Select((GridColumn column) => GetCellText(rowHandle, column));

            return string.Join("\t", values);
        }

        /// <summary>
        /// Uses the same Visible filter and column order as GetRowText, so each header sits above
        /// its column's values.
        /// </summary>
        string GetHeaders()
        {
            var headers = gridControl.Columns
                .Where((GridColumn column) => column.Visible)
                .Select((GridColumn column) => column.Header);

            return string.Join("\t", headers);
        }

        /// <summary>
        /// Rows are joined by Environment.NewLine with no trailing newline; an empty sequence gives
        /// an empty string.
        /// </summary>
        string GetRowsText(IEnumerable<int> rowHandles)
        {
            var rows = rowHandles
                .Select((int rowHandle) => GetRowText(rowHandle));

            return string.Join(Environment.NewLine, rows);
        }

        /// <summary>
        /// Rows come out in the order GetSelectedRowHandles returns them; with nothing selected,
        /// the clipboard gets the header line and a newline only.
        /// </summary>
        public void CopySelectedRowsText()
        {
            var selectedRowHandles = gridControl.GetSelectedRowHandles();

            var rowsText = GetHeaders() + Environment.NewLine +
                GetRowsText(selectedRowHandles);

            Clipboard.SetText(rowsText);
        }

        public void CopyAllRows()
        {
            // Handles 0 to VisibleRowCount - 1 stand for all rows; with 0 visible rows, only the
            // header and a newline are copied.
            var allRowHandles = Enumerable.Range(0, gridControl.VisibleRowCount);

            var allRowsText = GetHeaders() + Environment.NewLine +
                GetRowsText(allRowHandles);

            Clipboard.SetText(allRowsText);
        }

        /// <summary>
        /// Copies a single column's cell texts, one per line, without a header line.
        /// </summary>
        public void CopyColumn(ColumnBase column)
        {
            var allRows = Enumerable.Range(0, gridControl.VisibleRowCount)
                .Select((int rowHandle) => GetCellText(rowHandle, column));

            var allRowsText = string.Join(Environment.NewLine, allRows);
            Clipboard.SetText(allRowsText);
        }
    }
}
