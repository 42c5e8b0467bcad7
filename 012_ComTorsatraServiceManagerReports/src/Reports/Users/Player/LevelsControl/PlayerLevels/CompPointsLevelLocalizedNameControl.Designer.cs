using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Popup;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
  partial class CompPointsLevelLocalizedNameControl
  {
    private IContainer components = null;

    private LabelControl nameLabelControl;
    private TextEdit nameTextEdit;
    private ElementHost elementHost;
    private HtmlEditorPopupView htmlEditorPopupView;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      nameLabelControl = new DevExpress.XtraEditors.LabelControl();
      nameTextEdit = new DevExpress.XtraEditors.TextEdit();
      elementHost = new ElementHost();
      htmlEditorPopupView = new HtmlEditorPopupView();
      ((System.ComponentModel.ISupportInitialize)(nameTextEdit.Properties)).BeginInit();
      SuspendLayout();

      nameLabelControl.Location = new System.Drawing.Point(3, 6);
      nameLabelControl.Name = "nameLabelControl";
      nameLabelControl.Size = new System.Drawing.Size(27, 13);
      nameLabelControl.TabIndex = 0;
      nameLabelControl.Text = "Name";

      nameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
                            | AnchorStyles.Right))));
      nameTextEdit.Location = new System.Drawing.Point(36, 3);
      nameTextEdit.Name = "nameTextEdit";
      nameTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      nameTextEdit.Size = new System.Drawing.Size(120, 20);
      nameTextEdit.TabIndex = 1;
      nameTextEdit.EditValueChanged += new System.EventHandler(nameTextEdit_EditValueChanged);

      elementHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
                            | AnchorStyles.Right))));
      elementHost.Location = new System.Drawing.Point(4, 29);
      elementHost.Name = "elementHost";
      elementHost.Size = new System.Drawing.Size(152, 41);
      elementHost.TabIndex = 2;
      elementHost.Text = "elementHost";
      elementHost.Child = htmlEditorPopupView;

      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(elementHost);
      Controls.Add(nameTextEdit);
      Controls.Add(nameLabelControl);
      Name = "CompPointsLevelLocalizedNameControl";
      Size = new System.Drawing.Size(159, 73);
      ((System.ComponentModel.ISupportInitialize)(nameTextEdit.Properties)).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
