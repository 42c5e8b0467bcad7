/*
 * Handles drag and drop in the pack grid. Rows dragged within the grid are treated as moves and
 * left to the grid. Files dropped from outside are offered as copies and passed to the view
 * model's AddFromFilesCommand. Rows dragged out are first exported to image files, whose paths
 * become the drag data.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack.View
{
    public partial class AvatarsPackView : UserControl
    {
        public AvatarsPackView()
        {
            InitializeComponent();
        }

        private void DataViewBase_OnDragRecordOver(object sender, DragRecordOverEventArgs args)
        {
            // A row drag from the grid itself is accepted as a move and stops here before file
            // checks.
            if (args.Data.GetDataPresent(typeof(RecordDragDropData)))
            {
                args.Effects = DragDropEffects.Move;
                args.Handled = true;
                return;
            }

            var data = args.Data.GetData(DataFormats.FileDrop) as IEnumerable<string>;
            // Only accepts a file drop when at least one dropped path is an existing file; folders
            // alone are not accepted.
            if (data != null && data.Where(File.Exists).Any())
            {
                args.Effects = DragDropEffects.Copy;
                args.Handled = true;
            }
        }

        private void DataViewBase_OnDropRecord(object sender, DropRecordEventArgs args)
        {
            // Drops of grid rows are left to the grid's own reordering.
            if (args.Data.GetDataPresent(typeof(RecordDragDropData))) return;

            var data = args.Data.GetData(DataFormats.FileDrop) as IEnumerable<string>;
            if (data != null)
            {
                // Only paths that exist as files reach the command. The filter is applied when the
                // command enumerates the sequence.
                if (DataContext is AvatarsPackViewModel viewModel) viewModel.AddFromFilesCommand.Execute(data.Where(File.Exists));
            }
        }

        private void DataViewBase_OnStartRecordDrag(object sender, StartRecordDragEventArgs e)
        {
            // Images are written out before the drag starts, so the target receives real file
            // paths.
            var paths = AvatarsPackViewModel.ExportImagesForDragAndDrop(e.Records.Cast<AvatarContent>());
            e.Data.SetData(DataFormats.FileDrop, paths);
            // Allows both effects: copy for dropping files outside the grid, and move for
            // reordering inside it.
            e.AllowedEffects = DragDropEffects.Copy | DragDropEffects.Move;
            e.Handled = true;
        }

        private void DataViewBase_OnCompleteRecordDragDrop(object sender, CompleteRecordDragDropEventArgs e)
        {
            // A drag that ended as a copy is marked handled here; other results are left to the
            // grid.
            if (e.Effects == DragDropEffects.Copy) e.Handled = true;
        }
    }
}
