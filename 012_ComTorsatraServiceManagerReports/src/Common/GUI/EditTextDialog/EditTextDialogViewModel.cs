/*
 * Holds the state that the edit-text dialog binds to. Each setter goes through the base
 * DialogViewModel's SetPropertyValue. EditTextDialogService reads Text back after the dialog
 * closes.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI.EditTextDialog
{
	internal class EditTextDialogViewModel : DialogViewModel
	{
		string text;
		string caption;
		int maxLength;

		public string Caption
		{
			get { return caption; }
			set { SetPropertyValue(ref caption, value, nameof(Caption)); }
		}
		
		public int MaxLength
		{
			get { return maxLength; }
			set { SetPropertyValue(ref maxLength, value, nameof(MaxLength)); }
		}

		public string Text
		{
			get { return text; }
			set { SetPropertyValue(ref text, value, nameof(Text)); }
		}
	}
}
