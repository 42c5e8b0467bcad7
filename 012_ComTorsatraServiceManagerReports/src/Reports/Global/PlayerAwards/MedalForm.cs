/*
 * Provides a dialog for creating or editing a medal: weight, type, active flag, a small and a big
 * image, and a name and description per language, each language on its own tab. The form reads
 * from and writes to a MedalBean and reacts to its load and save callbacks. In Create mode the
 * fields are filled at once; in Edit mode they stay disabled until the bean reports a successful
 * load, which calls Activate. Save validates the editors, copies their values into the bean and
 * disables the button until the bean reports back, which closes the form or re-enables saving.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.Helpers;
using DevExpress.XtraTab;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
  internal class MedalForm : BaseForm
  {
    /// <summary>
    /// Shared model: it supplies languages, medal types and current values, and receives the edited
    /// values on save.
    /// </summary>
    private readonly MedalBean bean;

    /// <summary>
    /// One description control per language tab, keyed by language code; filled by AddLanguagePage
    /// and read by Activate and the save handler.
    /// </summary>
    private readonly Dictionary<LanguageCode, MedalDescriptionControl> descriptionControls = new Dictionary<LanguageCode, MedalDescriptionControl>();



    public MedalForm( MedalBean bean )
    {
      InitializeComponent();

      // The same size serves as the big image's validation rule and as its Tag, which the file
      // dialog check reads.
      var imageSize = new Size( 32, 32 );
      dxValidationProvider.SetValidationRule( smallImage, new RequiredValidationRule());
      dxValidationProvider.SetValidationRule( bigImage, new ImageValidationRule( imageSize ) );
      // The weight must lie between -100,000,000 and 100,000,000 inclusive of the limits the rule
      // checks.
      dxValidationProvider.SetValidationRule( weightEdit, new MinMaxValidationRule( -100000000m, 100000000m ) );
      weightEdit.SetTextEditMask( LocalValidityMasks.Integer9Signed );

      bigImage.Tag = imageSize;

      this.bean = bean;
      // Subscribing here means callbacks can arrive before Load has built the tabs; Activate
      // depends on those tabs existing.
      bean.OnLoadCompleted += OnLoadCompleted;
      bean.OnSaveCompleted += OnSaveCompleted;
    }

    private void MedalForm_Load( object sender, EventArgs e )
    {
      // Removes the designer's sample tab so only the bean's languages appear.
      medalDescriptionTabControl.TabPages.Clear();
      foreach( var language in bean.Languages )
      {
        var tabPage = AddLanguagePage( language.Code, language.Name );
        // The tab whose code equals the default language becomes selected; with a null default the
        // tab control keeps its own selection.
        if( bean.DefaultLanguageCode != null && bean.DefaultLanguageCode.Equals( language.Code ) )
        {
          medalDescriptionTabControl.SelectedTabPage = tabPage;
        }
      }

      // Create fills the form right away; Edit keeps everything disabled and Save off until
      // OnLoadCompleted activates the form. Any other operation type throws.
      switch( bean.OperationType )
      {
        case OperationType.Create:
          Activate();
          break;

        case OperationType.Edit:
          medalDescriptionTabControl.Enabled = false;
          layoutControl.Enabled = false;
          EnableSaving( false );
          break;
 
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// Copies the bean's values into the editors and turns input and saving on.
    /// </summary>
    private void Activate()
    {
      medalDescriptionTabControl.Enabled = true;
      layoutControl.Enabled = true;

      weightEdit.EditValue = bean.Weight;
      activateCheckEdit.Checked = bean.Activate;
      ComboHelper.AddComboDictionaryItems( bean.MedalTypes, bean.SelectedType, medalTypeComboBox );
      if(bean.SmallImage != null)
        smallImage.EditValue = bean.SmallImage.Content;
      if(bean.BigImage != null)
        bigImage.EditValue = bean.BigImage.Content;

      foreach( var localizedInfo in bean.LocalizedInfos )
      {
        // Every language key in bean.LocalizedInfos must have a tab built by MedalForm_Load, or
        // this lookup throws KeyNotFoundException.
        var descriptionControl = descriptionControls[localizedInfo.Key];
        var value = localizedInfo.Value;

        descriptionControl.MedalName = value.Name;
        descriptionControl.Description = value.Desciption;
      }

      EnableSaving( true );
    }

    private DevExpress.XtraTab.XtraTabPage AddLanguagePage( LanguageCode languageCode, string language )
    {
      var newLanguagePage = new XtraTabPage
      {
        Text = language,
        AutoSize = true,
        Dock = DockStyle.Fill
      };
            
      var descriptionControl = new MedalDescriptionControl {Dock = DockStyle.Fill};
      // Each change re-evaluates the tab header style, so the user can see which languages hold
      // text.
      descriptionControl.OnChanged += medalDescriptionControl_OnChanged;
      newLanguagePage.Controls.Add( descriptionControl );

      medalDescriptionTabControl.TabPages.Add( newLanguagePage );
      descriptionControls[languageCode] = descriptionControl;

      return newLanguagePage;
    }

    private void medalDescriptionControl_OnChanged( object sender, EventArgs e )
    {
      // The sender is always a description control placed directly on a tab page by
      // AddLanguagePage, which makes both casts hold.
      var medalDescriptionControl = (MedalDescriptionControl)sender;
      var xtraTabPage = (XtraTabPage)medalDescriptionControl.Parent;

      var font = xtraTabPage.Appearance.Header.Font;
      // An empty control gets a regular header and a filled one a bold header; a new Font is
      // created only when the style actually differs.
      if( medalDescriptionControl.IsEmpty )
      {
        if( font.Style != FontStyle.Regular )
        {
          xtraTabPage.Appearance.Header.Font = new Font( font, FontStyle.Regular );
        }
      }
      else if( font.Style != FontStyle.Bold )
      {
        xtraTabPage.Appearance.Header.Font = new Font( font, FontStyle.Bold );
      }
    }

    #region UIC

    private void EnableSaving( bool enable )
    {
      saveButton.Enabled = enable;
    }

    #endregion UIC

    #region Bean event listeners

    private void OnLoadCompleted( bool success )
    {
      // The bean's callbacks may arrive off the UI thread, so the form is touched only through
      // Invoke. A form that is already disposed is left alone; a failed load closes instead of
      // activating.
      if( IsDisposed || !IsHandleCreated )
      {
        return;
      }
      Invoke( (MethodInvoker)delegate
      {
        if( success && !IsDisposed )
        {
          Activate();
        }
        else
        {
          Close();
        }
      } );
    }

    /// <summary>
    /// Runs the result on the UI thread: success closes the form, failure re-enables Save so the
    /// user can retry.
    /// </summary>
    private void OnSaveCompleted( bool success )
    {
      Invoke( (MethodInvoker)delegate
      {
        if( success )
        {
          Close();
        }
        else
        {
          EnableSaving( true );
        }
      } );
    }
    #endregion Bean event listeners

    /// <summary>
    /// Throws if no item is selected, since the cast yields null before .Key is read.
    /// </summary>
    private BLBaseGUID SelectedMedalType => ( (ComboDictionaryItem<BLBaseGUID>)medalTypeComboBox.SelectedItem ).Key;

    #region UI event listeners

    private void saveButton_Click( object sender, EventArgs e )
    {
      // Stops on any failed rule and leaves the provider's error marks on the editors.
      if( !dxValidationProvider.Validate() )
      {
        return;
      }
      bean.Weight = (int)weightEdit.EditValue;
      bean.Activate = activateCheckEdit.Checked;
      bean.SelectedType = SelectedMedalType;
      // Only the icon medal type keeps a small image; for any other type the bean's small image is
      // cleared, matching the editors disabled by medalTypeComboBox_SelectedIndexChanged.
      if( SelectedMedalType.Equals( bean.IconType ) )
      {
        bean.SmallImage = new ImageData( (byte[])smallImage.EditValue );
      }
      else
      {
        bean.SmallImage = null;        
      }
      bean.BigImage = new ImageData((byte[])bigImage.EditValue);
      // Rebuilt from scratch, so a language whose control was emptied drops out of the bean
      // instead of keeping old text.
      bean.LocalizedInfos.Clear();
      foreach( var otherMedalDescription in descriptionControls )
      {
        if( !otherMedalDescription.Value.IsEmpty )
        {
          bean.LocalizedInfos[ otherMedalDescription.Key ] = new MedalBean.LocalizedInfo( otherMedalDescription.Value.MedalName, otherMedalDescription.Value.Description );
        }
      }
      // At least one language must have content; with none the user is told and nothing is saved.
      if( bean.LocalizedInfos.Count == 0 )
      {
        MessageHelper.ShowErrorMessage( "Enter medal name." );
        return;
      }

      // Save is disabled before the call so a second click cannot start another save;
      // OnSaveCompleted turns it back on after a failure.
      EnableSaving( false );
      bean.Save();
    }
    private void cancelButton_Click( object sender, EventArgs e )
    {
      Close();
    }

    /// <summary>
    /// A path to a missing file clears the editor, and re-validating then marks it at once rather
    /// than waiting for Save.
    /// </summary>
    private void LoadImage(PictureEdit imageBox, ButtonEdit pathEdit)
    {
      if (File.Exists(pathEdit.Text))
      {
        imageBox.EditValue = File.ReadAllBytes(pathEdit.Text);
      }     
      else
      {
        imageBox.EditValue = null;
      }
      dxValidationProvider.Validate(imageBox);
    }

    private void SelectImage(PictureEdit imageBox, ButtonEdit pathEdit)
    {
      // The target editor is stored on the dialog so openFileDialog_FileOk knows which size
      // applies.
      openFileDialog.Tag = imageBox;
      if (openFileDialog.ShowDialog() == DialogResult.OK)
      {
        pathEdit.Text = openFileDialog.FileName;       
        // Puts the caret at the end of the path so its file name stays visible.
        pathEdit.SelectionStart = pathEdit.Text.Length;
        pathEdit.SelectionLength = 0;
        LoadImage(imageBox, pathEdit);
      }
    }

    /// <summary>
    /// Checks the chosen file while the dialog is still open; setting e.Cancel keeps it open so
    /// another file can be picked.
    /// </summary>
    private void openFileDialog_FileOk(object sender, CancelEventArgs e)
    {
      var imageBox = (PictureEdit)openFileDialog.Tag;
      try
      {
        // GDI+ reports files it cannot decode as OutOfMemoryException, which the catch below turns
        // into an unsupported-format warning.
        using var image = Image.FromFile(openFileDialog.FileName);
        // Only bigImage gets a size Tag in the shown code, so a file for the small image passes
        // without a size check.
        if (imageBox.Tag == null)
          return;
        var validSize = (Size)imageBox.Tag;
        if (image.Size == validSize)
          return;
        // For example, with 32x32 expected, a 48x48 file is rejected here and the warning names 32
        // and 32.
        e.Cancel = true;
        MessageHelper.ShowWarningMessage(String.Format(global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.IMAGE_SIZE_VALIDATION, validSize.Width, validSize.Height));
      }
      catch (OutOfMemoryException)
      { 
        e.Cancel = true;
        MessageHelper.ShowWarningMessage(global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.IMAGE_FILE_IN_UNSUPPORTED_FORMAT);
      }
    }

    private void smallImagePathEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      SelectImage(smallImage, smallImagePathEdit);
    }

    private void smallImage_DoubleClick(object sender, EventArgs e)
    {
      SelectImage(smallImage, smallImagePathEdit);
    }

    private void bigImagePathEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      SelectImage(bigImage, bigImagePathEdit);
    }

    private void bigImage_DoubleClick(object sender, EventArgs e)
    {
      SelectImage(bigImage, bigImagePathEdit);
    }

    private void medalTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The small image editors are usable only for the icon type, the same test the save handler
      // applies.
      var enabled = SelectedMedalType.Equals(bean.IconType);
      smallImage.Enabled = enabled;
      smallImagePathEdit.Enabled = enabled;
    }

    private void smallImagePathEdit_Validated(object sender, EventArgs e)
    {
      LoadImage(smallImage, smallImagePathEdit);
    }

    private void bigImagePathEdit_Validated(object sender, EventArgs e)
    {
      LoadImage(bigImage, bigImagePathEdit);
    }

    #endregion UI event listeners

    /// <summary>
    /// Validation rule that requires a loaded picture of exactly the given size.
    /// </summary>
    private class ImageValidationRule : ValidationRuleBase
    {
      private readonly Size size;

      public ImageValidationRule(Size size)
      {
        this.size = size;

        // The message is formatted once from the size, so Clone has to rebuild it from the same
        // size.
        ErrorText = string.Format(global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.IMAGE_EXIST_AND_SIZE_VALIDATION, size.Width, size.Height);
      }

      public override object Clone()
      {
        return new ImageValidationRule(size);
      }

      public override bool Validate(Control control, object value)
      {
        // A disabled editor always passes, so hidden or inapplicable images never block saving.
        if (!control.Enabled)
          return true;

        var editor = (PictureEdit)control;

        if (editor.Image == null)
          return false;

        // A 32x32 rule passes a 32x32 picture and fails a 32x33 one.
        return editor.Image.Size == size;
      }
    }

    #region Dispose

    protected override void Dispose( bool disposing )
      {
        // Disposes the designer's component container before the base form releases its own
        // resources.
        if( disposing
          && components != null )
        {
          components.Dispose();
        }
        base.Dispose( disposing );
      }

    #endregion Dispose

    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.SimpleButton cancelButton;
    private DevExpress.XtraTab.XtraTabControl medalDescriptionTabControl;
    private DevExpress.XtraEditors.SimpleButton saveButton;
    private DevExpress.XtraLayout.LayoutControl layoutControl;
    private DevExpress.XtraEditors.ButtonEdit bigImagePathEdit;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraEditors.LabelControl hintLabel;
    private DevExpress.XtraEditors.CheckEdit activateCheckEdit;
    private DevExpress.XtraEditors.ComboBoxEdit medalTypeComboBox;
    private DevExpress.XtraEditors.TextEdit weightEdit;
    private DevExpress.XtraLayout.LayoutControlItem weightLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem typeLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem activateLayoutControlItem;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private DevExpress.XtraEditors.PictureEdit bigImage;
    private DevExpress.XtraEditors.PictureEdit smallImage;
    private DevExpress.XtraEditors.ButtonEdit smallImagePathEdit;
    private DevExpress.XtraLayout.LayoutControlItem hintLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem bigImageLayoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem bigImageLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem smallImageLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem smallImageLayoutControlItem2;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;

    /// <summary>
    /// Builds the controls and layout; the designer's sample English tab built here is removed
    /// again in MedalForm_Load.
    /// </summary>
    private void InitializeComponent()
    {
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
      this.smallImagePathEdit = new DevExpress.XtraEditors.ButtonEdit();
      this.bigImage = new DevExpress.XtraEditors.PictureEdit();
      this.bigImagePathEdit = new DevExpress.XtraEditors.ButtonEdit();
      this.activateCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.medalTypeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
      this.hintLabel = new DevExpress.XtraEditors.LabelControl();
      this.weightEdit = new DevExpress.XtraEditors.TextEdit();
      this.smallImage = new DevExpress.XtraEditors.PictureEdit();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.weightLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.typeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.activateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.hintLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.bigImageLayoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.bigImageLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.smallImageLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.smallImageLayoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.saveButton = new DevExpress.XtraEditors.SimpleButton();
      this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
      this.medalDescriptionTabControl = new DevExpress.XtraTab.XtraTabControl();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
      DevExpress.XtraTab.XtraTabPage exampleTabPage = new DevExpress.XtraTab.XtraTabPage();
      MedalDescriptionControl medalDescriptionControl1 = new MedalDescriptionControl();
      exampleTabPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
      this.layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.smallImagePathEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bigImage.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bigImagePathEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.activateCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.medalTypeComboBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.weightEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.smallImage.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.weightLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.typeLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.activateLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.hintLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bigImageLayoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bigImageLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.smallImageLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.smallImageLayoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.medalDescriptionTabControl)).BeginInit();
      this.medalDescriptionTabControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // exampleTabPage
      // 
      exampleTabPage.Controls.Add(medalDescriptionControl1);
      exampleTabPage.Name = "exampleTabPage";
      exampleTabPage.Size = new System.Drawing.Size(502, 167);
      exampleTabPage.Text = "English";
      // 
      // medalDescriptionControl1
      // 
      medalDescriptionControl1.Description = "";
      medalDescriptionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      medalDescriptionControl1.Location = new System.Drawing.Point(0, 0);
      medalDescriptionControl1.MedalName = "";
      medalDescriptionControl1.Name = "medalDescriptionControl1";
      medalDescriptionControl1.Size = new System.Drawing.Size(502, 167);
      medalDescriptionControl1.TabIndex = 0;
      // 
      // panelControl1
      // 
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.layoutControl);
      this.panelControl1.Controls.Add(this.saveButton);
      this.panelControl1.Controls.Add(this.cancelButton);
      this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelControl1.Location = new System.Drawing.Point(0, 195);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new System.Drawing.Size(508, 226);
      this.panelControl1.TabIndex = 0;
      // 
      // layoutControl
      // 
      this.layoutControl.AllowCustomization = false;
      this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.layoutControl.Controls.Add(this.smallImagePathEdit);
      this.layoutControl.Controls.Add(this.bigImage);
      this.layoutControl.Controls.Add(this.bigImagePathEdit);
      this.layoutControl.Controls.Add(this.activateCheckEdit);
      this.layoutControl.Controls.Add(this.medalTypeComboBox);
      this.layoutControl.Controls.Add(this.hintLabel);
      this.layoutControl.Controls.Add(this.weightEdit);
      this.layoutControl.Controls.Add(this.smallImage);
      this.layoutControl.Location = new System.Drawing.Point(3, 6);
      this.layoutControl.Name = "layoutControl";
      this.layoutControl.Root = this.layoutControlGroup1;
      this.layoutControl.Size = new System.Drawing.Size(505, 184);
      this.layoutControl.TabIndex = 2;
      this.layoutControl.Text = "layoutControl1";
      // 
      // smallImagePathEdit
      // 
      this.smallImagePathEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.smallImagePathEdit.Location = new System.Drawing.Point(118, 12);
      this.smallImagePathEdit.Name = "smallImagePathEdit";
      this.smallImagePathEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.smallImagePathEdit.Size = new System.Drawing.Size(375, 20);
      this.smallImagePathEdit.StyleController = this.layoutControl;
      this.smallImagePathEdit.TabIndex = 1;
      this.smallImagePathEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.smallImagePathEdit_ButtonClick);
      this.smallImagePathEdit.Validated += new System.EventHandler(this.smallImagePathEdit_Validated);
      // 
      // bigImage
      // 
      this.bigImage.Location = new System.Drawing.Point(77, 36);
      this.bigImage.Margin = new System.Windows.Forms.Padding(0);
      this.bigImage.MaximumSize = new System.Drawing.Size(36, 36);
      this.bigImage.MinimumSize = new System.Drawing.Size(36, 36);
      this.bigImage.Name = "bigImage";
      this.bigImage.Properties.NullText = "X";
      this.bigImage.Properties.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.ByteArray;
      this.bigImage.Properties.ReadOnly = true;
      this.bigImage.Properties.ShowMenu = false;
      this.bigImage.Properties.AllowFocused = false;
      this.bigImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
      this.bigImage.Size = new System.Drawing.Size(36, 36);
      this.bigImage.StyleController = this.layoutControl;
      this.bigImage.TabIndex = 3;
      this.bigImage.DoubleClick += new System.EventHandler(this.bigImage_DoubleClick);
      // 
      // bigImagePathEdit
      // 
      this.bigImagePathEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.bigImagePathEdit.Location = new System.Drawing.Point(118, 44);
      this.bigImagePathEdit.Name = "bigImagePathEdit";
      this.bigImagePathEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.bigImagePathEdit.Size = new System.Drawing.Size(375, 20);
      this.bigImagePathEdit.StyleController = this.layoutControl;
      this.bigImagePathEdit.TabIndex = 2;
      this.bigImagePathEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bigImagePathEdit_ButtonClick);
      this.bigImagePathEdit.Validated += new System.EventHandler(this.bigImagePathEdit_Validated);
      // 
      // activateCheckEdit
      // 
      this.activateCheckEdit.EditValue = true;
      this.activateCheckEdit.Location = new System.Drawing.Point(12, 124);
      this.activateCheckEdit.Name = "activateCheckEdit";
      this.activateCheckEdit.Properties.Caption = "Activate";
      this.activateCheckEdit.Size = new System.Drawing.Size(481, 19);
      this.activateCheckEdit.StyleController = this.layoutControl;
      this.activateCheckEdit.TabIndex = 5;
      // 
      // medalTypeComboBox
      // 
      this.medalTypeComboBox.Location = new System.Drawing.Point(76, 100);
      this.medalTypeComboBox.Name = "medalTypeComboBox";
      this.medalTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.medalTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.medalTypeComboBox.Size = new System.Drawing.Size(201, 20);
      this.medalTypeComboBox.StyleController = this.layoutControl;
      this.medalTypeComboBox.TabIndex = 4;
      this.medalTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.medalTypeComboBox_SelectedIndexChanged);
      // 
      // hintLabel
      // 
      this.hintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.hintLabel.Location = new System.Drawing.Point(12, 147);
      this.hintLabel.Name = "hintLabel";
      this.hintLabel.Size = new System.Drawing.Size(481, 13);
      this.hintLabel.StyleController = this.layoutControl;
      this.hintLabel.TabIndex = 9;
      this.hintLabel.Text = " * Inactive medals are obsolete and cannot be awarded (doesn't affect already awarded medals)";
      // 
      // weightEdit
      // 
      this.weightEdit.EditValue = "0";
      this.weightEdit.Location = new System.Drawing.Point(76, 76);
      this.weightEdit.Name = "weightEdit";
      this.weightEdit.Properties.Mask.EditMask = "N00";
      this.weightEdit.Size = new System.Drawing.Size(95, 20);
      this.weightEdit.StyleController = this.layoutControl;
      this.weightEdit.TabIndex = 3;
      // 
      // smallImage
      // 
      this.smallImage.Location = new System.Drawing.Point(85, 12);
      this.smallImage.MaximumSize = new System.Drawing.Size(20, 20);
      this.smallImage.MinimumSize = new System.Drawing.Size(20, 20);
      this.smallImage.Name = "smallImage";
      this.smallImage.Properties.NullText = "X";
      this.smallImage.Properties.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.ByteArray;
      this.smallImage.Properties.ReadOnly = true;
      this.smallImage.Properties.ShowMenu = false;
      this.smallImage.Properties.AllowFocused = false;
      this.smallImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
      this.smallImage.Size = new System.Drawing.Size(20, 20);
      this.smallImage.StyleController = this.layoutControl;
      this.smallImage.TabIndex = 3;
      this.smallImage.DoubleClick += new System.EventHandler(this.smallImage_DoubleClick);
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.CustomizationFormText = "Root";
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.weightLayoutControlItem,
            this.typeLayoutControlItem,
            this.activateLayoutControlItem,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.hintLayoutControlItem,
            this.bigImageLayoutControlItem2,
            this.bigImageLayoutControlItem,
            this.smallImageLayoutControlItem,
            this.smallImageLayoutControlItem2});
      this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Size = new System.Drawing.Size(505, 184);
      this.layoutControlGroup1.Text = "Root";
      this.layoutControlGroup1.TextVisible = false;
      // 
      // weightLayoutControlItem
      // 
      this.weightLayoutControlItem.Control = this.weightEdit;
      this.weightLayoutControlItem.CustomizationFormText = "Weight:";
      this.weightLayoutControlItem.Location = new System.Drawing.Point(0, 64);
      this.weightLayoutControlItem.Name = "weightLayoutControlItem";
      this.weightLayoutControlItem.Size = new System.Drawing.Size(163, 24);
      this.weightLayoutControlItem.Text = "Weight:";
      this.weightLayoutControlItem.TextSize = new System.Drawing.Size(61, 13);
      // 
      // typeLayoutControlItem
      // 
      this.typeLayoutControlItem.Control = this.medalTypeComboBox;
      this.typeLayoutControlItem.CustomizationFormText = "Type:";
      this.typeLayoutControlItem.Location = new System.Drawing.Point(0, 88);
      this.typeLayoutControlItem.Name = "typeLayoutControlItem";
      this.typeLayoutControlItem.Size = new System.Drawing.Size(269, 24);
      this.typeLayoutControlItem.Text = "Type:";
      this.typeLayoutControlItem.TextSize = new System.Drawing.Size(61, 13);
      // 
      // activateLayoutControlItem
      // 
      this.activateLayoutControlItem.Control = this.activateCheckEdit;
      this.activateLayoutControlItem.CustomizationFormText = "layoutControlItem5";
      this.activateLayoutControlItem.Location = new System.Drawing.Point(0, 112);
      this.activateLayoutControlItem.Name = "activateLayoutControlItem";
      this.activateLayoutControlItem.Size = new System.Drawing.Size(485, 23);
      this.activateLayoutControlItem.Text = "activateLayoutControlItem";
      this.activateLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this.activateLayoutControlItem.TextToControlDistance = 0;
      this.activateLayoutControlItem.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
      this.emptySpaceItem1.Location = new System.Drawing.Point(163, 64);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(322, 24);
      this.emptySpaceItem1.Text = "emptySpaceItem1";
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem2
      // 
      this.emptySpaceItem2.AllowHotTrack = false;
      this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
      this.emptySpaceItem2.Location = new System.Drawing.Point(269, 88);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(216, 24);
      this.emptySpaceItem2.Text = "emptySpaceItem2";
      this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
      // 
      // hintLayoutControlItem
      // 
      this.hintLayoutControlItem.Control = this.hintLabel;
      this.hintLayoutControlItem.CustomizationFormText = "layoutControlItem1";
      this.hintLayoutControlItem.Location = new System.Drawing.Point(0, 135);
      this.hintLayoutControlItem.Name = "hintLayoutControlItem";
      this.hintLayoutControlItem.Size = new System.Drawing.Size(485, 29);
      this.hintLayoutControlItem.Text = "hintLayoutControlItem";
      this.hintLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this.hintLayoutControlItem.TextToControlDistance = 0;
      this.hintLayoutControlItem.TextVisible = false;
      // 
      // bigImageLayoutControlItem2
      // 
      this.bigImageLayoutControlItem2.Control = this.bigImagePathEdit;
      this.bigImageLayoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.bigImageLayoutControlItem2.CustomizationFormText = "layoutControlItem2";
      this.bigImageLayoutControlItem2.Location = new System.Drawing.Point(106, 24);
      this.bigImageLayoutControlItem2.Name = "bigImageLayoutControlItem2";
      this.bigImageLayoutControlItem2.Size = new System.Drawing.Size(379, 40);
      this.bigImageLayoutControlItem2.Text = "Big image:";
      this.bigImageLayoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.bigImageLayoutControlItem2.TextToControlDistance = 0;
      this.bigImageLayoutControlItem2.TextVisible = false;
      this.bigImageLayoutControlItem2.TrimClientAreaToControl = false;
      // 
      // bigImageLayoutControlItem
      // 
      this.bigImageLayoutControlItem.Control = this.bigImage;
      this.bigImageLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.bigImageLayoutControlItem.CustomizationFormText = "Big Image:";
      this.bigImageLayoutControlItem.Location = new System.Drawing.Point(0, 24);
      this.bigImageLayoutControlItem.Name = "bigImageLayoutControlItem";
      this.bigImageLayoutControlItem.Size = new System.Drawing.Size(106, 40);
      this.bigImageLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.bigImageLayoutControlItem.Text = "Big Image:";
      this.bigImageLayoutControlItem.TextSize = new System.Drawing.Size(61, 13);
      // 
      // smallImageLayoutControlItem
      // 
      this.smallImageLayoutControlItem.Control = this.smallImage;
      this.smallImageLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.smallImageLayoutControlItem.CustomizationFormText = "Small Image:";
      this.smallImageLayoutControlItem.FillControlToClientArea = false;
      this.smallImageLayoutControlItem.Location = new System.Drawing.Point(0, 0);
      this.smallImageLayoutControlItem.Name = "smallImageLayoutControlItem";
      this.smallImageLayoutControlItem.Size = new System.Drawing.Size(106, 24);
      this.smallImageLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.smallImageLayoutControlItem.Text = "Small Image:";
      this.smallImageLayoutControlItem.TextSize = new System.Drawing.Size(61, 13);
      this.smallImageLayoutControlItem.TrimClientAreaToControl = false;
      // 
      // smallImageLayoutControlItem2
      // 
      this.smallImageLayoutControlItem2.Control = this.smallImagePathEdit;
      this.smallImageLayoutControlItem2.CustomizationFormText = "Small Image:";
      this.smallImageLayoutControlItem2.Location = new System.Drawing.Point(106, 0);
      this.smallImageLayoutControlItem2.Name = "smallImageLayoutControlItem2";
      this.smallImageLayoutControlItem2.Size = new System.Drawing.Size(379, 24);
      this.smallImageLayoutControlItem2.Text = "Small Image:";
      this.smallImageLayoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.smallImageLayoutControlItem2.TextToControlDistance = 0;
      this.smallImageLayoutControlItem2.TextVisible = false;
      // 
      // saveButton
      // 
      this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.saveButton.Location = new System.Drawing.Point(340, 191);
      this.saveButton.Name = "saveButton";
      this.saveButton.Size = new System.Drawing.Size(75, 23);
      this.saveButton.TabIndex = 6;
      this.saveButton.Text = "Save";
      this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
      // 
      // cancelButton
      // 
      this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(421, 191);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(75, 23);
      this.cancelButton.TabIndex = 7;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
      // 
      // medalDescriptionTabControl
      // 
      this.medalDescriptionTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.medalDescriptionTabControl.Location = new System.Drawing.Point(0, 0);
      this.medalDescriptionTabControl.Name = "medalDescriptionTabControl";
      this.medalDescriptionTabControl.SelectedTabPage = exampleTabPage;
      this.medalDescriptionTabControl.Size = new System.Drawing.Size(508, 195);
      this.medalDescriptionTabControl.TabIndex = 0;
      this.medalDescriptionTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            exampleTabPage});
      // 
      // openFileDialog
      // 
      this.openFileDialog.Filter = "Images (*.png, * .jpg, * .jpeg,  *.bmp)|*.png;*.jpg;*.jpeg;*.bmp";
      this.openFileDialog.Title = "Select image file";
      this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
      // 
      // MedalForm
      // 
      this.CancelButton = this.cancelButton;
      this.ClientSize = new System.Drawing.Size(508, 421);
      this.Controls.Add(this.medalDescriptionTabControl);
      this.Controls.Add(this.panelControl1);
      this.MinimumSize = new System.Drawing.Size(280, 370);
      this.Name = "MedalForm";
      this.ShowIcon = false;
      this.Text = "Create Medal";
      this.Load += new System.EventHandler(this.MedalForm_Load);
      exampleTabPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
      this.layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.smallImagePathEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bigImage.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bigImagePathEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.activateCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.medalTypeComboBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.weightEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.smallImage.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.weightLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.typeLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.activateLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.hintLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bigImageLayoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bigImageLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.smallImageLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.smallImageLayoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.medalDescriptionTabControl)).EndInit();
      this.medalDescriptionTabControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion Windows Form Designer generated code
  }
}
