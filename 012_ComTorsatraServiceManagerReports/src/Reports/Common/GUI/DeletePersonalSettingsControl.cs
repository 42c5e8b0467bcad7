/*
 * A one-row user control that shows, in the same spot, one of three things: a panel with the
 * "delete specific settings for all users" checkbox and an info icon, a blue comment label, or a
 * reset hyperlink. The host picks the mode by calling UseResetButton, if needed, and then
 * ShowDeleteCheckEdit. It reads or sets the checkbox through DeletePersonalSettings. Clicks on the
 * link and changes to the checkbox reach the host through the Reset and DeleteCheckChanged
 * delegate fields.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;
using DevExpress.XtraEditors;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI
{
  /// <summary>
  /// User control "Delete Personal Settings"
  /// </summary>
  internal class DeletePersonalSettingsControl : XtraUserControl
  {
    /// <summary>
    /// Decides whether the comment label or the reset link appears when the checkbox panel is
    /// hidden. Once set, it is never cleared.
    /// </summary>
    private bool useResetButton = false;
    /// <summary>
    /// Handler, fires when the link "Reset all specific settings to common" clicked
    /// </summary>
    public SimpleHandler Reset = null;

    /// <summary>
    /// Handler fires when the checkbox "Delete specific settings for all users" checked change
    /// </summary>
    public SimpleHandler DeleteCheckChanged = null;

    private System.ComponentModel.IContainer components = null;
    private CheckEdit deleteSettingsCheckEdit;
    private PictureEdit tooltipPictureEdit;
    private LabelControl commentLabelControl;
    private PanelControl panelControl;
    private HyperLinkEdit resetHyperLinkEdit;

    public DeletePersonalSettingsControl()
    {
      InitializeComponent();
    }
    
    /// <summary>
    /// Check for delete personal settings
    /// </summary>
    [System.ComponentModel.Browsable( false ),]
    public Boolean DeletePersonalSettings
    {
      get
      {
        return deleteSettingsCheckEdit.Checked;
      }
      set
      {
        deleteSettingsCheckEdit.Checked = value;
      }
    }

    /// <summary>
    /// Sets the visibility of checkbox and comment label
    /// </summary>
    /// <param name="show"> True to show checkbox and false to show comment label </param>
    public void ShowDeleteCheckEdit( Boolean show )
    {
      // The panel, label and link all start at the top-left of the same 420x23 area, so exactly
      // one is visible at a time. For example, show false with useResetButton true gives panel
      // hidden, label hidden and link visible.
      this.panelControl.Visible = show;
      this.commentLabelControl.Visible = !show && !useResetButton;
      this.resetHyperLinkEdit.Visible = !show && useResetButton;
    }

    /// <summary>
    /// Makes reset link visible and change comment text. Used when there is no clear delete person settings way for given reports.
    /// </summary>
    public void UseResetButton()
    {
      // Only the flag changes here. The visible controls update on the next ShowDeleteCheckEdit
      // call, so call this method first.
      useResetButton = true;
    }

    /// <summary>
    /// Invokes the Reset() method handler
    /// </summary>
    private void resetHyperLinkEdit_OpenLink( object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e )
    {
      // Nothing happens when no handler has been assigned.
      if( Reset != null )
      {
        Reset();
      }
    }

    /// <summary>
    /// Invokes the DeleteCheckChanged() method handler
    /// </summary>
    private void deleteSettingsCheckEdit_CheckedChanged( object sender, EventArgs e )
    {
      if( DeleteCheckChanged != null )
      {
        DeleteCheckChanged();
      }
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DeletePersonalSettingsControl ) );
      this.deleteSettingsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.tooltipPictureEdit = new DevExpress.XtraEditors.PictureEdit();
      this.commentLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.panelControl = new DevExpress.XtraEditors.PanelControl();
      this.resetHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
      ( (System.ComponentModel.ISupportInitialize)( this.deleteSettingsCheckEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.tooltipPictureEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.panelControl ) ).BeginInit();
      this.panelControl.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.resetHyperLinkEdit.Properties ) ).BeginInit();
      this.SuspendLayout();
      // 
      // deleteSettingsCheckEdit
      // 
      this.deleteSettingsCheckEdit.Location = new System.Drawing.Point( 1, 2 );
      this.deleteSettingsCheckEdit.Name = "deleteSettingsCheckEdit";
      this.deleteSettingsCheckEdit.Properties.Caption = "Delete specific settings for all users";
      this.deleteSettingsCheckEdit.Size = new System.Drawing.Size( 201, 20 );
      this.deleteSettingsCheckEdit.TabIndex = 0;
      this.deleteSettingsCheckEdit.CheckedChanged += new System.EventHandler( this.deleteSettingsCheckEdit_CheckedChanged );
      // 
      // tooltipPictureEdit
      // 
      this.tooltipPictureEdit.EditValue = Resources.info;
      this.tooltipPictureEdit.Location = new System.Drawing.Point( 198, 2 );
      this.tooltipPictureEdit.Name = "tooltipPictureEdit";
      this.tooltipPictureEdit.Properties.AllowFocused = false;
      this.tooltipPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tooltipPictureEdit.Properties.Appearance.Options.UseBackColor = true;
      this.tooltipPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tooltipPictureEdit.Properties.ReadOnly = true;
      this.tooltipPictureEdit.Properties.ShowMenu = false;
      this.tooltipPictureEdit.Size = new System.Drawing.Size( 25, 19 );
      this.tooltipPictureEdit.TabIndex = 1;
      this.tooltipPictureEdit.ToolTip = resources.GetString( "tooltipPictureEdit.ToolTip" );
      // 
      // commentLabelControl
      // 
      this.commentLabelControl.Appearance.ForeColor = System.Drawing.Color.Blue;
      this.commentLabelControl.Appearance.Options.UseForeColor = true;
      this.commentLabelControl.Appearance.Options.UseTextOptions = true;
      this.commentLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.commentLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.commentLabelControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.commentLabelControl.Location = new System.Drawing.Point( 0, 0 );
      this.commentLabelControl.Name = "commentLabelControl";
      this.commentLabelControl.Size = new System.Drawing.Size( 420, 23 );
      this.commentLabelControl.TabIndex = 0;
      this.commentLabelControl.Text = "Personal settings which override Common settings are highlighted with blue";
      // 
      // panelControl
      // 
      this.panelControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl.Controls.Add( this.deleteSettingsCheckEdit );
      this.panelControl.Controls.Add( this.tooltipPictureEdit );
      this.panelControl.Location = new System.Drawing.Point( 0, 0 );
      this.panelControl.Margin = new System.Windows.Forms.Padding( 0 );
      this.panelControl.Name = "panelControl";
      this.panelControl.Size = new System.Drawing.Size( 223, 23 );
      this.panelControl.TabIndex = 6;
      // 
      // resetHyperLinkEdit
      // 
      this.resetHyperLinkEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.resetHyperLinkEdit.EditValue = "Reset all specific settings to common";
      this.resetHyperLinkEdit.Location = new System.Drawing.Point( 0, 3 );
      this.resetHyperLinkEdit.Name = "resetHyperLinkEdit";
      this.resetHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.resetHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
      this.resetHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.resetHyperLinkEdit.Size = new System.Drawing.Size( 191, 18 );
      this.resetHyperLinkEdit.TabIndex = 7;
      this.resetHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler( this.resetHyperLinkEdit_OpenLink );
      // 
      // DeletePersonalSettingsControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.resetHyperLinkEdit );
      this.Controls.Add( this.commentLabelControl );
      this.Controls.Add( this.panelControl );
      this.Name = "DeletePersonalSettingsControl";
      this.Size = new System.Drawing.Size( 420, 23 );
      ( (System.ComponentModel.ISupportInitialize)( this.deleteSettingsCheckEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.tooltipPictureEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.panelControl ) ).EndInit();
      this.panelControl.ResumeLayout( false );
      ( (System.ComponentModel.ISupportInitialize)( this.resetHyperLinkEdit.Properties ) ).EndInit();
      this.ResumeLayout( false );
    }
  }
}
