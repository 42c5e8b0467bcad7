/*
 * Routes clipboard pastes for the upload filter field into its view model. When the paste command
 * runs and a TextEdit is found inside ButtonEdit, that editor is focused and receives the standard
 * Paste command. Otherwise the current upload is cancelled and the paste is deferred until a
 * TextEdit loads. A preview handler blocks Paste while uploading is disabled and sends clipboard
 * text to UploadFilterFromTextCommand.
 */
using System;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Core.Native;

namespace Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.View
{
	public partial class UploadFilterDataView
	{
		/// <summary>
		/// Set when no TextEdit existed at paste time; OnTextEditLoaded consumes it and clears it
		/// after pasting.
		/// </summary>
		private bool needPaste;

		public UploadFilterDataView()
		{
			InitializeComponent();
		}

		private UploadFilterLayoutItemValueViewModel UploadFilterDataViewModel
		{
			get => (UploadFilterLayoutItemValueViewModel) DataContext;
		}

		private static string GetClipboardText()
		{
			try
			{
				// Any failure reading the clipboard becomes an empty string, which the preview
				// handler treats as nothing to upload.
				return Clipboard.GetText(TextDataFormat.UnicodeText);
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		private void OnPasteFromClipboardExecuted(object sender, ExecutedRoutedEventArgs args)
		{
			TextEdit textEdit = LayoutHelper.FindElementByType<TextEdit>(ButtonEdit);
			if (textEdit != null)
			{
				Paste(textEdit);
			}
			else
			{
				// With no editor to paste into, cancel the current upload first and let
				// OnTextEditLoaded paste once an editor appears.
				UploadFilterDataViewModel.CancelUploadingCommand.Execute(null);
				needPaste = true;
			}
		}

		private static void Paste(TextEdit textEdit)
		{
			textEdit.Focus();
			ApplicationCommands.Paste.Execute(null, textEdit);
		}

		private void OnPasteFromClipboardCanExecute(object sender, CanExecuteRoutedEventArgs args)
		{
			args.CanExecute = UploadFilterDataViewModel.UploadFilterEnabled;
		}

		private void OnTextEditCommandPreviewExecuted(object sender, ExecutedRoutedEventArgs args)
		{
			if (!ReferenceEquals(args.Command, ApplicationCommands.Paste))
			{
				return;
			}

			if (!UploadFilterDataViewModel.UploadFilterEnabled)
			{
				args.Handled = true;
				return;
			}

			string text = GetClipboardText();
			if (string.IsNullOrWhiteSpace(text))
			{
				return;
			}

			// Single-line text stays unhandled, so the editor inserts it as usual; the command
			// below still runs but UploadFilterFromText ignores non-multiline text.
			if (ReadLinesService.IsMultilineText(text))
			{
				args.Handled = true;
			}

			UploadFilterDataViewModel.UploadFilterFromTextCommand.Execute(text);
		}

		private void OnTextEditLoaded(object sender, RoutedEventArgs e)
		{
			TextEdit textEdit = (TextEdit) sender;
			if (needPaste)
			{
				Paste(textEdit);
				needPaste = false;
			}
		}

	}
}
