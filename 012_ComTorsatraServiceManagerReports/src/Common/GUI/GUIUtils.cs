/*
 * Shows Windows Forms dialogs for opening or saving CSV files, writes text to a chosen file, and
 * shows business-logic errors as one error message. The dialogs add the "csv" extension when the
 * user leaves it out.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Forms = System.Windows.Forms;
using File = System.IO.File;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
	internal static class GUIUtils
	{
		public static string ShowOpenCSVFileDialog()
		{
			return ShowCSVFileDialog(new Forms.OpenFileDialog());
		}

		public static string ShowSaveCSVFileDialog()
		{
			return ShowCSVFileDialog(new Forms.SaveFileDialog());
		}

		/// <summary>
		/// If the user cancels, nothing is written. Otherwise File.WriteAllText creates or
		/// overwrites the file.
		/// </summary>
		public static void ShowSaveCSVFileDialog(string buffer)
		{
			var filePath = ShowSaveCSVFileDialog();
			if (string.IsNullOrEmpty(filePath))
				return;
			File.WriteAllText(filePath, buffer);
		}

		private static string ShowCSVFileDialog(Forms.FileDialog dialog)
		{
			dialog.DefaultExt = "csv";
			dialog.AddExtension = true;
			dialog.Filter = Resources.CSV_DIALOG_FILTER;

			// Only Cancel yields null; any other result returns FileName.
			return dialog.ShowDialog() == Forms.DialogResult.Cancel ? null : dialog.FileName;
		}

		/// <summary>
		/// Logic errors are first turned into strings by LogicErrorUtils and then joined into a
		/// single message box.
		/// </summary>
		public static void ShowLogicErrorMessages(this IReadOnlyList<BLLogicError> errors)
		{
			ShowLogicErrorMessages(LogicErrorUtils.GetErrors(errors));
		}

		public static void ShowLogicErrorMessages(IReadOnlyList<string> errors)
		{
			MessageHelper.ShowErrorMessage(BLHelper.GetStringFromList(errors.ToList()));
		}
	}
}
