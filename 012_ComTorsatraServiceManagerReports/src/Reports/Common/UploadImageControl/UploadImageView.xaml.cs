/*
 * Code-behind for the image picker control. It accepts dropped files and offers copy feedback only
 * for known image extensions. Paste and file drops go to the UploadImageViewModel found in
 * DataContext, and nothing happens when DataContext is of another type.
 */
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.UploadImageControl
{
    /// <summary>
    /// Контрол выбора и загрузки картинки
    /// </summary>
    public partial class UploadImageView
    {
        /// <summary>
        /// Registered with no metadata, so the tooltip defaults to null.
        /// </summary>
        public static readonly DependencyProperty ToolBarImageTooltipProperty =
            DependencyProperty.Register(nameof(ToolBarImageTooltip), typeof(string), typeof(UploadImageView));

        public UploadImageView()
        {
            InitializeComponent();
        }

        public string ToolBarImageTooltip
        {
            get => (string)GetValue(ToolBarImageTooltipProperty);
            set => SetValue(ToolBarImageTooltipProperty, value);
        }

        private void OnImageEditDrop(object sender, DragEventArgs args)
        {
            var filePath = args.Data.GetData(DataFormats.FileDrop) as string[];
            if (filePath == null || filePath.Length <= 0)
            {
                return;
            }

            if (this.DataContext is not UploadImageViewModel viewModel)
            {
                return;
            }

            // Only the first of several dropped files is used.
            viewModel.SetImageFromFile(filePath.First());
        }

        private void OnDragOver(object sender, DragEventArgs args)
        {
            static bool IsRightFormat(string? extension)
            {
                if (string.IsNullOrEmpty(extension))
                {
                    return false;
                }

                // The comparison is case-sensitive, so ".PNG" or ".JPG" is refused.
                string[] validExtensions = { ".png", ".gif", ".jpg", ".jpeg", ".jpe", ".jfif" };
                return validExtensions.Contains(extension);
            }

            // When the drag carries no file list the event is left unhandled and the default
            // effect stays.
            var filePath = args.Data.GetData(DataFormats.FileDrop) as string[];
            if (filePath == null || filePath.Length <= 0)
            {
                return;
            }

            bool isImageFile = IsRightFormat(Path.GetExtension(filePath.First()));
            args.Effects = isImageFile ? DragDropEffects.Copy : DragDropEffects.None;
            args.Handled = true;
        }

        private void OnPasteExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            if (this.DataContext is UploadImageViewModel viewModel)
            {
                viewModel.PasteCommand.Execute(null);
            }
        }

        /// <summary>
        /// Mirrors PasteCommand.CanExecute, so the paste gesture is enabled only when the view
        /// model reports an image on the clipboard.
        /// </summary>
        private void OnCanPasteExecute(object sender, CanExecuteRoutedEventArgs args)
        {
            args.CanExecute = this.DataContext is UploadImageViewModel viewModel && viewModel.PasteCommand.CanExecute(null);
        }

        private void OnCheckKeyDown(object sender, KeyEventArgs args)
        {
            // Marking Delete and X as handled stops the element that raised the event from acting
            // on them; X is caught with or without modifiers.
            if (args.Key is Key.Delete or Key.X)
            {
                args.Handled = true;
            }
        }
    }
}
