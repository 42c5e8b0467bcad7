/*
 * Name input wrapper around a masked text edit. The getter returns trimmed text and the setter
 * stores text unchanged. Every edit calls NameChanged, if assigned, with whether the trimmed name
 * is non-empty.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText
{
	internal partial class LocalizedNameControl : UserControl
	{
		public LocalizedNameControl()
		{
			InitializeComponent();
			nameTextEdit.SetTextEditMask( LocalValidityMasks.Chars256 );
		}

		public string LocalizedName
		{
			// Leading and trailing spaces are dropped when the name is read.
			get { return nameTextEdit.Text.Trim(); }
			set { nameTextEdit.Text = value; }
		}

		private void nameTextEdit_EditValueChanged( object sender, EventArgs e )
		{
			NameChanged?.Invoke( !string.IsNullOrEmpty( LocalizedName ) );
		}

		/// <summary>
		/// The getter is private, so only this control can raise the callback.
		/// </summary>
		public Action< bool > NameChanged
		{
			private get; set;
		}
	}
}
