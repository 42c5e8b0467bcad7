/*
 * A resizable dialog for editing one comment in a memo box. Without a bean it is a plain editor,
 * and the caller reads its text through MemoText. With a MemoEditBean, it registers its own
 * callbacks on the bean and keeps Save disabled until a load reports success. On Save it copies
 * the text into the bean and calls bean.Save, then waits for the save result either to close with
 * OK or to enable the button again.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI
{
  internal class MemoEditForm : BaseForm
  {
    private readonly MemoEditBean bean;

    private System.ComponentModel.IContainer components = null;
    private MemoEdit memoEdit;
    private GroupControl groupControl;
    private SimpleButton saveButton;
    private SimpleButton cancelButton;

    public MemoEditForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Chains to the parameterless constructor so the memo control exists before MaxLength is set
    /// on it.
    /// </summary>
    public MemoEditForm( Int32 maxLength ) : this()
    {
      memoEdit.Properties.MaxLength = maxLength;
    }

    public MemoEditForm( MemoEditBean bean ) : this()
    {
      this.bean = bean;

      if( bean.NeedLoading )
      {
        // Saving stays off until the loader reports back through this callback. If the load fails,
        // it stays off.
        bean.UpdateGUIAfterLoading = OnLoad;

        EnableSaving( enable: false );
      }

      bean.UpdateGUIAfterSaving = OnSave;
    }

    private void MemoEditForm_Load( Object sender, EventArgs e )
    {
      // Takes the size at first show as the minimum, so the window can grow but never shrink below
      // its designed layout.
      MinimumSize = new Size( Width, Height );
    }

    public String GroupText
    {
      set { groupControl.Text = value; }
    }

    public String MemoText
    {
      get { return memoEdit.Text; }
      set { memoEdit.Text = value; }
    }

    private void EnableSaving(Boolean enable)
    {
      saveButton.Enabled = enable;
    }

    private void OnLoad(Boolean isLoaded)
    {
      // Invoke runs the update on the form's UI thread, because the callback comes from an
      // asynchronous call.
      Invoke(
        new MethodInvoker( 
          () =>
          {
            if (isLoaded)
            {
              MemoText = bean.Comment;
              EnableSaving(enable: true);
            }
            else
            {
              EnableSaving(enable: false);
            }
          }));
    }

    private void OnSave(Boolean isLoaded)
    {
      Invoke(
        new MethodInvoker( 
          () =>
          {
            if (isLoaded)
            {
              // Closes with OK only after the save succeeded. On failure the form stays open with
              // Save enabled for another try.
              this.DialogResult = System.Windows.Forms.DialogResult.OK;
              Close();
            }
            else
            {
              EnableSaving(enable: true);
            }
          }));
    }

    private void cancelButton_Click( Object sender, EventArgs e )
    {
      Close();
    }

    private void saveButton_Click( Object sender, EventArgs e )
    {
      if (bean == null)
      {
        return;
      }

      // The form stays open until OnSave answers.
      this.DialogResult = System.Windows.Forms.DialogResult.None;

      bean.Comment = MemoText;

      // Disabled while the save is pending so it cannot be sent twice. OnSave enables it again if
      // the save fails.
      EnableSaving(enable: false);

      bean.Save?.Invoke();
    }

    protected override void Dispose( Boolean disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
      this.groupControl = new DevExpress.XtraEditors.GroupControl();
      this.saveButton = new DevExpress.XtraEditors.SimpleButton();
      this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
      ( (System.ComponentModel.ISupportInitialize)( this.memoEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.groupControl ) ).BeginInit();
      this.groupControl.SuspendLayout();
      this.SuspendLayout();
      // 
      // memoEdit
      // 
      this.memoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.memoEdit.Location = new System.Drawing.Point( 2, 23 );
      this.memoEdit.Name = "memoEdit";
      this.memoEdit.Size = new System.Drawing.Size( 348, 71 );
      this.memoEdit.TabIndex = 0;
      // 
      // groupControl
      // 
      this.groupControl.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.groupControl.Controls.Add( this.memoEdit );
      this.groupControl.Location = new System.Drawing.Point( 12, 13 );
      this.groupControl.Name = "groupControl";
      this.groupControl.Size = new System.Drawing.Size( 352, 96 );
      this.groupControl.TabIndex = 3;
      this.groupControl.Text = "Comments";
      // 
      // saveButton
      // 
      this.saveButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.saveButton.Location = new System.Drawing.Point( 206, 115 );
      this.saveButton.Name = "saveButton";
      this.saveButton.Size = new System.Drawing.Size( 75, 23 );
      this.saveButton.TabIndex = 1;
      this.saveButton.Text = "Save";
      this.saveButton.Click += new System.EventHandler( this.saveButton_Click );
      // 
      // cancelButton
      // 
      this.cancelButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point( 287, 115 );
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size( 75, 23 );
      this.cancelButton.TabIndex = 2;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.Click += new System.EventHandler( this.cancelButton_Click );
      // 
      // MemoEditForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 376, 150 );
      this.Controls.Add( this.cancelButton );
      this.Controls.Add( this.saveButton );
      this.Controls.Add( this.groupControl );
      this.IconOptions.ShowIcon = false;
      this.MaximizeBox = false;
      this.Name = "MemoEditForm";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.Text = "MemoEditForm";
      this.Load += new System.EventHandler( this.MemoEditForm_Load );
      ( (System.ComponentModel.ISupportInitialize)( this.memoEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.groupControl ) ).EndInit();
      this.groupControl.ResumeLayout( false );
      this.ResumeLayout( false );
    }
  }
}
