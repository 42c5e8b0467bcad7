using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText
{
	partial class LocalizedNameControl
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.nameLabelControl   = new LabelControl();
			this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
			( (System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties) ).BeginInit();
			SuspendLayout();
			// 
			// nameLabelControl
			// 
			this.nameLabelControl.Location = new System.Drawing.Point( 3, 6 );
			this.nameLabelControl.Name     = "nameLabelControl";
			this.nameLabelControl.Size     = new System.Drawing.Size( 27, 13 );
			this.nameLabelControl.TabIndex = 0;
			this.nameLabelControl.Text     = "Name";
			// 
			// nameTextEdit
			// 
			this.nameTextEdit.Anchor =
				System.Windows.Forms.AnchorStyles.Top
				| System.Windows.Forms.AnchorStyles.Left
				| System.Windows.Forms.AnchorStyles.Right;
			this.nameTextEdit.Location = new System.Drawing.Point( 36, 3 );
			this.nameTextEdit.Name     = "nameTextEdit";
			this.nameTextEdit.Size     = new System.Drawing.Size( 120, 20 );
			this.nameTextEdit.TabIndex = 1;
			this.nameTextEdit.EditValueChanged += new System.EventHandler( this.nameTextEdit_EditValueChanged );
			// 
			// LocalizedNameControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.nameTextEdit );
			this.Controls.Add( this.nameLabelControl );
			this.Name = "LocalizedNameControl";
			this.Size = new System.Drawing.Size( 159, 129 );
			( (System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties) ).EndInit();
			ResumeLayout( false );
			PerformLayout();
		}

		private LabelControl nameLabelControl;
		private TextEdit nameTextEdit;

		#endregion
	}
}
