/*
 * Opens a modal dialog, owned by the given window, for editing one piece of text with a length
 * limit. It returns the edited text only when the dialog closes with a true result; a cancel or a
 * close gives null, so callers can tell "no change" apart from an empty string.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI.EditTextDialog
{
	internal class EditTextDialogService
	{
		private readonly Window window;

		public EditTextDialogService(Window window)
		{
			this.window = window;
		}

		public string Show(string caption, int maxLength, string text = null)
		{
			var viewModel =
				new EditTextDialogViewModel
				{
					Caption = caption,
					Text = text,
					MaxLength = maxLength
				};

			var dialog = new EditTextDialogWindow(viewModel);
			dialog.Owner = window;
			// ShowDialog returns bool?, so the comparison with true treats both false and null as
			// cancelled.
			var result = dialog.ShowDialog();

			if (result == true)
				return viewModel.Text;

			return null;
		}
	}
}
