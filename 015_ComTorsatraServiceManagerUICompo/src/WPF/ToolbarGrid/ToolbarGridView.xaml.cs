/*
 * Code-behind for a grid toolbar. When Loaded fires, it finds a GridControl inside
 * GridControlContent and builds paste and export commands around it. The routed command handlers
 * then call those commands. The GridControl and CopyBarItemCaption dependency properties are only
 * registered here; the commands use the grid found by search.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Commands;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ToolbarGrid
{
    public partial class ToolbarGridView: UserControl
    {
        public static readonly DependencyProperty GridControlProperty = 
            DependencyProperty.Register(nameof(GridControl), typeof(GridControl), typeof(ToolbarGridView));

        public static readonly DependencyProperty CopyBarItemCaptionProperty =
            DependencyProperty.Register(nameof(CopyBarItemCaption), typeof(string), typeof(ToolbarGridView));

        private GridControl gridControl;
        private ExportToXlsCommand exportToXlsCommand;
        private PasteFromClipboardCommand pasteFromClipboardCommand;

        public ToolbarGridView()
        {
            InitializeComponent();
            // The commands are built on Loaded because the grid inside GridControlContent is
            // searched for then.
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // This field is set from the visual content, not from the GridControl dependency
            // property.
            gridControl = LayoutHelper.FindElementByType<GridControl>(GridControlContent, null);
            pasteFromClipboardCommand = new PasteFromClipboardCommand(gridControl, new DialogService());
            exportToXlsCommand = new ExportToXlsCommand(gridControl);
        }

        public GridControl GridControl
        {
            get => (GridControl)GetValue(GridControlProperty);
            set => SetValue(GridControlProperty, value);
        }
        
        public string CopyBarItemCaption
        {
            get => (string)GetValue(CopyBarItemCaptionProperty);
            set => SetValue(CopyBarItemCaptionProperty, value);
        }

        private void OnPasteFromClipboardCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            pasteFromClipboardCommand.Execute();
        }

        private void OnExportCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            exportToXlsCommand.Execute();
        }

        private void OnExportCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The null check keeps export disabled until Loaded has created the command.
            e.CanExecute = exportToXlsCommand != null && exportToXlsCommand.CanExecute();
        }
    }
}
