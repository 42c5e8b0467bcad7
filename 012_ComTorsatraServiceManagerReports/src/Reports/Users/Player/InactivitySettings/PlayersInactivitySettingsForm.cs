/*
 * Edits the player inactivity rules in a fixed-size dialog: a notification, a comp point decrease,
 * a comp point reset and an account lock, each shown as a row with a period and an email template.
 * All data and persistence come from a PlayersInactivitySettingsBean, which exposes the settings
 * object, feature flags, a template-editing action and a Save delegate. The constructor installs
 * two callbacks on the bean, and whatever raises them tells the form when loading and saving have
 * finished. The Load handler hides rows for disabled features and wires the template links. The
 * Save button copies values from the row controls into the settings object, disables itself and
 * calls bean.Save; the save callback then closes the form or re-enables Save.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.InactivitySettings
{
  /// <summary>
  /// The form only moves values between the bean's settings object and the four row controls.
  /// Callers must use the public constructor, because every handler dereferences the bean.
  /// </summary>
  internal class PlayersInactivitySettingsForm : BaseForm
  {
    /// <summary>
    /// Set only by the public constructor, after the parameterless constructor has run through
    /// this(), so the parameterless body must not use it.
    /// </summary>
    readonly PlayersInactivitySettingsBean bean;

    /// <summary>
    /// Disposed in Dispose when non-null; InitializeComponent below does not assign it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton saveButton;
    private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
    /// <summary>
    /// Four row editors. Top to bottom they are send notification, decrease CP, reset CP and lock
    /// account. The two comp point rows use ComppointsInactivitySettingsControl, which exposes
    /// CompPoints besides Period.
    /// </summary>
    private InactivitySettingsControl lockPlayerAccountInactivitySettingsControl;
    private InactivitySettingsControl sendNotificationInactivitySettingsControl;
    private ComppointsInactivitySettingsControl decreaseBalanceComppointsInactivitySettingsControl;
    private ComppointsInactivitySettingsControl resetBalanceComppointsInactivitySettingsControl;
    private DevExpress.XtraLayout.LayoutControl layoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
    /// <summary>
    /// Each row control sits in its own layout item, with a 2-pixel separator below the first three
    /// rows. Hiding a row means hiding both its item and its separator, which is why
    /// HideLayoutControlItem is always called in pairs.
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem sendNotificationInactivitySettingsLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem decreaseBalanceComppointsInactivitySettingsLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem resetBalanceComppointsInactivitySettingsLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem lockPlayerAccountInactivitySettingsControlLayoutControlItem;
    private DevExpress.XtraLayout.SimpleSeparator sendNotificationInactivitySettingsSimpleSeparator;
    private DevExpress.XtraLayout.SimpleSeparator decreaseBalanceComppointsInactivitySettingsSimpleSeparator;
    private DevExpress.XtraLayout.SimpleSeparator resetBalanceComppointsInactivitySettingsSimpleSeparator;

    /// <summary>
    /// Builds the controls and sets the fixed captions and the initial disabled state, before any
    /// bean is attached.
    /// </summary>
    private PlayersInactivitySettingsForm()
    {
      // Must run first, since every following line dereferences controls that InitializeComponent
      // creates.
      InitializeComponent ();
      
      DevExpressControlHelper.IncludeBarManager (this);
      
      sendNotificationInactivitySettingsControl.SetCaptions ("Send player notification");
      // The comp point rows take a second caption, placed around their amount field, while the
      // plain rows take one.
      decreaseBalanceComppointsInactivitySettingsControl.SetCaptions ("Decrease CP balance by", "each");
      resetBalanceComppointsInactivitySettingsControl.SetCaptions ("Reset CP balance to", "after");
      lockPlayerAccountInactivitySettingsControl.SetCaptions ("Lock player's account");
      
      // The decrease row and its separator are hidden here whatever CompPointsEnabled says. The
      // row's control still receives data in UpdateGUIAfterLoading, and its Period and CompPoints
      // are still written back on save.
      DevExpressControlHelper.HideLayoutControlItem (decreaseBalanceComppointsInactivitySettingsLayoutControlItem, 
                                                     layoutControl, this);
      DevExpressControlHelper.HideLayoutControlItem (decreaseBalanceComppointsInactivitySettingsSimpleSeparator, 
                                                     layoutControl, this);
      
      // Save stays disabled until UpdateGUIAfterLoading reports a successful load, so values from
      // unloaded controls are not pushed into the settings.
      EnableSaving (false);
    }

    /// <summary>
    /// Attaches the bean and registers this form's load and save callbacks with it.
    /// </summary>
    public PlayersInactivitySettingsForm(PlayersInactivitySettingsBean bean)
      : this ()
    {
      this.bean = bean;
      // Plain assignment replaces any callbacks already on the bean, so only the most recently
      // constructed form receives its notifications.
      this.bean.UpdateGUIAfterLoading = UpdateGUIAfterLoading;
      this.bean.UpdateGUIAfterSaving = UpdateGUIAfterSaving;
    }

    /// <summary>
    /// Save is off at construction, on after a successful load, off while a save is in progress,
    /// and on again if the save fails.
    /// </summary>
    private void EnableSaving(bool enable)
    {
      saveButton.Enabled = enable;
    }

    /// <summary>
    /// Load callback: on true it fills all four rows from the bean's settings and enables Save; on
    /// false it leaves the rows as they are and keeps Save disabled.
    /// </summary>
    private void UpdateGUIAfterLoading (bool isLoaded)
    {
      // Invoke runs the lambda on the form's UI thread and blocks the caller until it finishes, so
      // the callback may be raised from a worker thread.
      Invoke ((MethodInvoker)(() =>
      {
        if (isLoaded)
        {
          BLPlayersInactivitySettingsEditable data = bean.PlayersInactivitySettings;

          // The plain rows get a day limit and a template id; the comp point rows get a period, an
          // amount and a template id, in that order.
          lockPlayerAccountInactivitySettingsControl.SetData (data.LockAccountDaysLimit, data.LockAccountEmailTemplateId);
          sendNotificationInactivitySettingsControl.SetData (data.SendNotificationDaysLimit, data.SendNotificationEmailTemplateId);
          resetBalanceComppointsInactivitySettingsControl.SetData (data.ResetCpBalanceDaysLimit, data.ResetCpBalanceAmount, data.ResetCpBalanceEmailTemplateId);
          decreaseBalanceComppointsInactivitySettingsControl.SetData (data.DecreaseCpBalanceDaysPeriod, data.DecreaseCpBalanceAmount, data.DecreaseCpBalanceEmailTemplateId);
          
          EnableSaving (true);
        }
        else
        {
          EnableSaving (false);
        }
      }));
    }

    /// <summary>
    /// Save callback: true closes the dialog. False re-enables Save, so the user can retry with the
    /// values still in the controls.
    /// </summary>
    private void UpdateGUIAfterSaving (bool isLoaded)
    {
      Invoke ((MethodInvoker)(() =>
      {
        if (isLoaded)
        {
          Close ();
        }
        else
        {
          EnableSaving (true);
        }
      }));
    }
    
    /// <summary>
    /// Closes without writing anything into the bean's settings object.
    /// </summary>
    private void cancelSimpleButton_Click (object sender, EventArgs e)
    {
      Close ();
    }

    /// <summary>
    /// Runs on first show, after both constructors, so the bean and its flags are available. It
    /// hides rows for disabled features and gives every row the same template-link state and edit
    /// action.
    /// </summary>
    private void PlayersInactivitySettingsForm_Load (object sender, EventArgs e)
    {
      // Read once into a local because the value is needed twice: to hide the notification row and
      // to gate the template links.
      bool notificationEnabled = bean.PlayerNotificationEnabled;

      if (notificationEnabled == false )
      {
        DevExpressControlHelper.HideLayoutControlItem (sendNotificationInactivitySettingsLayoutControlItem, 
                                                       layoutControl, this);
        
        DevExpressControlHelper.HideLayoutControlItem (sendNotificationInactivitySettingsSimpleSeparator, 
                                                       layoutControl, this);
      }
      
      // When comp points are off, both comp point rows and their separators are hidden. The
      // decrease row was already hidden by the constructor.
      if (bean.CompPointsEnabled == false)
      {
        DevExpressControlHelper.HideLayoutControlItem (decreaseBalanceComppointsInactivitySettingsLayoutControlItem, 
                                                       layoutControl, this);
        
        DevExpressControlHelper.HideLayoutControlItem (decreaseBalanceComppointsInactivitySettingsSimpleSeparator, 
                                                       layoutControl, this);
        
        DevExpressControlHelper.HideLayoutControlItem (resetBalanceComppointsInactivitySettingsLayoutControlItem, 
                                                       layoutControl, this);
        
        DevExpressControlHelper.HideLayoutControlItem (resetBalanceComppointsInactivitySettingsSimpleSeparator, 
                                                       layoutControl, this);
      }
      
      // Template links require both flags. For example, with notifications off and TemplateEnabled
      // true, the result is false and no row, not even the lock or comp point rows, shows a link.
      bool templateEnabled = notificationEnabled && bean.TemplateEnabled;
      // A single delegate is read once and handed to all four controls, so every row's link goes
      // through the same bean action.
      Action<BLBaseGUID> editTemplate = bean.EditTemplate;

      lockPlayerAccountInactivitySettingsControl.ShowTemplateLink (templateEnabled);
      lockPlayerAccountInactivitySettingsControl.EditTemplate = editTemplate;
      
      sendNotificationInactivitySettingsControl.ShowTemplateLink (templateEnabled);
      sendNotificationInactivitySettingsControl.EditTemplate = editTemplate;
      
      resetBalanceComppointsInactivitySettingsControl.ShowTemplateLink (templateEnabled);
      resetBalanceComppointsInactivitySettingsControl.EditTemplate = editTemplate;
      
      decreaseBalanceComppointsInactivitySettingsControl.ShowTemplateLink (templateEnabled);
      decreaseBalanceComppointsInactivitySettingsControl.EditTemplate = editTemplate;
    }

    /// <summary>
    /// Copies periods and comp point amounts from the controls into the bean's settings object,
    /// disables Save, then hands off to bean.Save. The result arrives later through
    /// UpdateGUIAfterSaving.
    /// </summary>
    private void saveButton_Click (object sender, EventArgs e)
    {
      BLPlayersInactivitySettingsEditable data = bean.PlayersInactivitySettings;
      
      // Only periods and amounts are written back here; the template ids passed to SetData are not
      // read from the controls.
      data.LockAccountDaysLimit = lockPlayerAccountInactivitySettingsControl.Period;
      data.SendNotificationDaysLimit = sendNotificationInactivitySettingsControl.Period;
      data.ResetCpBalanceDaysLimit = resetBalanceComppointsInactivitySettingsControl.Period;
      data.ResetCpBalanceAmount = resetBalanceComppointsInactivitySettingsControl.CompPoints;
      data.DecreaseCpBalanceDaysPeriod = decreaseBalanceComppointsInactivitySettingsControl.Period;
      data.DecreaseCpBalanceAmount = decreaseBalanceComppointsInactivitySettingsControl.CompPoints;
      
      // Disabled before the call so a second click cannot start another save. If bean.Save is
      // null, the button stays disabled until a bean callback enables it again.
      EnableSaving (false);
      if (bean.Save != null)
      {
        bean.Save ();
      }
    }

    /// <summary>
    /// Disposes the component container only on explicit disposal; the base class disposes child
    /// controls.
    /// </summary>
    protected override void Dispose (bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose ();
      }
      base.Dispose (disposing);
    }

    /// <summary>
    /// Creates and positions the controls. The four rows are 55-pixel layout items stacked at y 0,
    /// 57, 114 and 171, with 2-pixel separators at 55, 112 and 169, so the last row ends at 171 +
    /// 55 = 226, the layout control's height.
    /// </summary>
    private void InitializeComponent ()
    {
      saveButton = new DevExpress.XtraEditors.SimpleButton ();
      cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton ();
      layoutControl = new DevExpress.XtraLayout.LayoutControl ();
      lockPlayerAccountInactivitySettingsControl = new InactivitySettingsControl ();
      resetBalanceComppointsInactivitySettingsControl = new ComppointsInactivitySettingsControl ();
      decreaseBalanceComppointsInactivitySettingsControl = new ComppointsInactivitySettingsControl ();
      sendNotificationInactivitySettingsControl = new InactivitySettingsControl ();
      layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup ();
      sendNotificationInactivitySettingsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem ();
      decreaseBalanceComppointsInactivitySettingsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem ();
      resetBalanceComppointsInactivitySettingsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem ();
      lockPlayerAccountInactivitySettingsControlLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem ();
      sendNotificationInactivitySettingsSimpleSeparator = new DevExpress.XtraLayout.SimpleSeparator ();
      decreaseBalanceComppointsInactivitySettingsSimpleSeparator = new DevExpress.XtraLayout.SimpleSeparator ();
      resetBalanceComppointsInactivitySettingsSimpleSeparator = new DevExpress.XtraLayout.SimpleSeparator ();
      ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit ();
      // Layout is suspended and each layout object is held in BeginInit, so none of them
      // recalculates until every property below has been set.
      layoutControl.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup).BeginInit ();
      ((System.ComponentModel.ISupportInitialize)sendNotificationInactivitySettingsLayoutControlItem).BeginInit ();
      ((System.ComponentModel.ISupportInitialize)decreaseBalanceComppointsInactivitySettingsLayoutControlItem).BeginInit ();
      ((System.ComponentModel.ISupportInitialize)resetBalanceComppointsInactivitySettingsLayoutControlItem).BeginInit ();
      ((System.ComponentModel.ISupportInitialize)lockPlayerAccountInactivitySettingsControlLayoutControlItem).BeginInit ();
      ((System.ComponentModel.ISupportInitialize)sendNotificationInactivitySettingsSimpleSeparator).BeginInit ();
      ((System.ComponentModel.ISupportInitialize)decreaseBalanceComppointsInactivitySettingsSimpleSeparator).BeginInit ();
      ((System.ComponentModel.ISupportInitialize)resetBalanceComppointsInactivitySettingsSimpleSeparator).BeginInit ();
      // The form's own layout stays suspended until the matching ResumeLayout at the end.
      SuspendLayout ();
      // 
      // saveButton
      // 
      saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      // The button sits at 234 + 75 = 309, leaving a 6-pixel gap before Cancel at 315; Cancel ends
      // at 390, 12 pixels short of the 402-pixel client width. The bottom-right anchor keeps this
      // spacing if the client area changes.
      saveButton.Location = new System.Drawing.Point (234, 232);
      saveButton.Name = "saveButton";
      saveButton.Size = new System.Drawing.Size (75, 23);
      saveButton.TabIndex = 1;
      saveButton.Text = "Save";
      // Handler wiring is part of construction, so both buttons work as soon as
      // InitializeComponent returns.
      saveButton.Click += new EventHandler (saveButton_Click);
      // 
      // cancelSimpleButton
      // 
      cancelSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      cancelSimpleButton.Location = new System.Drawing.Point (315, 232);
      cancelSimpleButton.Name = "cancelSimpleButton";
      cancelSimpleButton.Size = new System.Drawing.Size (75, 23);
      cancelSimpleButton.TabIndex = 2;
      cancelSimpleButton.Text = "Cancel";
      cancelSimpleButton.Click += new EventHandler (cancelSimpleButton_Click);
      // 
      // layoutControl
      // 
      layoutControl.AllowCustomization = false;
      // Anchored on all four sides, the layout control tracks the client area above the 40-pixel
      // button strip (266 − 226).
      layoutControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      // The four row controls are hosted by the layout control; their final positions come from
      // the layout items, not from the Location values set below.
      layoutControl.Controls.Add (lockPlayerAccountInactivitySettingsControl);
      layoutControl.Controls.Add (resetBalanceComppointsInactivitySettingsControl);
      layoutControl.Controls.Add (decreaseBalanceComppointsInactivitySettingsControl);
      layoutControl.Controls.Add (sendNotificationInactivitySettingsControl);
      layoutControl.Location = new System.Drawing.Point (0, 0);
      layoutControl.Name = "layoutControl";
      // The root group holds every layout item and separator, so items hidden through the helper
      // are removed from this group's flow.
      layoutControl.Root = layoutControlGroup;
      layoutControl.Size = new System.Drawing.Size (402, 226);
      layoutControl.TabIndex = 0;
      layoutControl.Text = "layoutControl1";
      // 
      // lockPlayerAccountInactivitySettingsControl
      // 
      lockPlayerAccountInactivitySettingsControl.Location = new System.Drawing.Point (2, 173);
      lockPlayerAccountInactivitySettingsControl.Name = "lockPlayerAccountInactivitySettingsControl";
      // Each control is 398×51 inside a 402×55 item, a 2-pixel margin on every side, which matches
      // its locations at x 2 and y 2, 59, 116 and 173.
      lockPlayerAccountInactivitySettingsControl.Size = new System.Drawing.Size (398, 51);
      lockPlayerAccountInactivitySettingsControl.TabIndex = 3;
      // 
      // resetBalanceComppointsInactivitySettingsControl
      // 
      resetBalanceComppointsInactivitySettingsControl.Location = new System.Drawing.Point (2, 116);
      resetBalanceComppointsInactivitySettingsControl.Name = "resetBalanceComppointsInactivitySettingsControl";
      resetBalanceComppointsInactivitySettingsControl.Size = new System.Drawing.Size (398, 51);
      resetBalanceComppointsInactivitySettingsControl.TabIndex = 2;
      // 
      // decreaseBalanceComppointsInactivitySettingsControl
      // 
      decreaseBalanceComppointsInactivitySettingsControl.Location = new System.Drawing.Point (2, 59);
      decreaseBalanceComppointsInactivitySettingsControl.Name = "decreaseBalanceComppointsInactivitySettingsControl";
      decreaseBalanceComppointsInactivitySettingsControl.Size = new System.Drawing.Size (398, 51);
      decreaseBalanceComppointsInactivitySettingsControl.TabIndex = 1;
      // 
      // sendNotificationInactivitySettingsControl
      // 
      sendNotificationInactivitySettingsControl.Location = new System.Drawing.Point (2, 2);
      sendNotificationInactivitySettingsControl.Name = "sendNotificationInactivitySettingsControl";
      sendNotificationInactivitySettingsControl.Size = new System.Drawing.Size (398, 51);
      // Tab order runs 0 to 3 from the top row to the bottom row within the layout control, which
      // itself is first before Save (1) and Cancel (2).
      sendNotificationInactivitySettingsControl.TabIndex = 0;
      // 
      // layoutControlGroup
      // 
      layoutControlGroup.CustomizationFormText = "Root";
      layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      // Hidden borders with zero padding and spacing let the items start at the group's edge and
      // abut each other exactly, so the y offsets add up without gaps.
      layoutControlGroup.GroupBordersVisible = false;
      layoutControlGroup.Items.AddRange (new DevExpress.XtraLayout.BaseLayoutItem[]
      {
        sendNotificationInactivitySettingsLayoutControlItem,
        decreaseBalanceComppointsInactivitySettingsLayoutControlItem,
        resetBalanceComppointsInactivitySettingsLayoutControlItem,
        lockPlayerAccountInactivitySettingsControlLayoutControlItem,
        sendNotificationInactivitySettingsSimpleSeparator,
        decreaseBalanceComppointsInactivitySettingsSimpleSeparator,
        resetBalanceComppointsInactivitySettingsSimpleSeparator
      });
      layoutControlGroup.Location = new System.Drawing.Point (0, 0);
      layoutControlGroup.Name = "layoutControlGroup";
      layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding (0, 0, 0, 0);
      layoutControlGroup.Size = new System.Drawing.Size (402, 226);
      layoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding (0, 0, 0, 0);
      layoutControlGroup.Text = "layoutControlGroup";
      layoutControlGroup.TextVisible = false;
      // 
      // sendNotificationInactivitySettingsLayoutControlItem
      // 
      sendNotificationInactivitySettingsLayoutControlItem.Control = sendNotificationInactivitySettingsControl;
      sendNotificationInactivitySettingsLayoutControlItem.CustomizationFormText = "layoutControlItem1";
      sendNotificationInactivitySettingsLayoutControlItem.FillControlToClientArea = false;
      sendNotificationInactivitySettingsLayoutControlItem.Location = new System.Drawing.Point (0, 0);
      // A MaxSize width of 0 leaves the width free while the height is pinned to 55. Together with
      // MinSize, this fixes each row's height at 55 and allows any width of at least 201.
      sendNotificationInactivitySettingsLayoutControlItem.MaxSize = new System.Drawing.Size (0, 55);
      sendNotificationInactivitySettingsLayoutControlItem.MinSize = new System.Drawing.Size (201, 55);
      sendNotificationInactivitySettingsLayoutControlItem.Name = "layoutControlItem1";
      sendNotificationInactivitySettingsLayoutControlItem.Size = new System.Drawing.Size (402, 55);
      // Custom constraints make the layout honour the MinSize and MaxSize above instead of sizes
      // derived from the control.
      sendNotificationInactivitySettingsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      sendNotificationInactivitySettingsLayoutControlItem.Text = "layoutControlItem1";
      // The item captions are hidden and take no space, because each row control draws its own
      // caption via SetCaptions.
      sendNotificationInactivitySettingsLayoutControlItem.TextSize = new System.Drawing.Size (0, 0);
      sendNotificationInactivitySettingsLayoutControlItem.TextToControlDistance = 0;
      sendNotificationInactivitySettingsLayoutControlItem.TextVisible = false;
      // 
      // decreaseBalanceComppointsInactivitySettingsLayoutControlItem
      // 
      decreaseBalanceComppointsInactivitySettingsLayoutControlItem.Control = decreaseBalanceComppointsInactivitySettingsControl;
      decreaseBalanceComppointsInactivitySettingsLayoutControlItem.CustomizationFormText = "layoutControlItem2";
      decreaseBalanceComppointsInactivitySettingsLayoutControlItem.FillControlToClientArea = false;
      // Placed 57 pixels down: the 55-pixel notification row plus its 2-pixel separator.
      decreaseBalanceComppointsInactivitySettingsLayoutControlItem.Location = new System.Drawing.Point (0, 57);
      decreaseBalanceComppointsInactivitySettingsLayoutControlItem.MaxSize = new System.Drawing.Size (0, 55);
      decreaseBalanceComppointsInactivitySettingsLayoutControlItem.MinSize = new System.Drawing.Size (201, 55);
      decreaseBalanceComppointsInactivitySettingsLayoutControlItem.Name = "layoutControlItem2";
      decreaseBalanceComppointsInactivitySettingsLayoutControlItem.Size = new System.Drawing.Size (402, 55);
      decreaseBalanceComppointsInactivitySettingsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      decreaseBalanceComppointsInactivitySettingsLayoutControlItem.Text = "layoutControlItem2";
      decreaseBalanceComppointsInactivitySettingsLayoutControlItem.TextSize = new System.Drawing.Size (0, 0);
      decreaseBalanceComppointsInactivitySettingsLayoutControlItem.TextToControlDistance = 0;
      decreaseBalanceComppointsInactivitySettingsLayoutControlItem.TextVisible = false;
      // 
      // resetBalanceComppointsInactivitySettingsLayoutControlItem
      // 
      resetBalanceComppointsInactivitySettingsLayoutControlItem.Control = resetBalanceComppointsInactivitySettingsControl;
      resetBalanceComppointsInactivitySettingsLayoutControlItem.CustomizationFormText = "layoutControlItem3";
      // 114 = 57 + 55 + 2, directly below the decrease row's separator.
      resetBalanceComppointsInactivitySettingsLayoutControlItem.Location = new System.Drawing.Point (0, 114);
      resetBalanceComppointsInactivitySettingsLayoutControlItem.MaxSize = new System.Drawing.Size (0, 55);
      resetBalanceComppointsInactivitySettingsLayoutControlItem.MinSize = new System.Drawing.Size (201, 55);
      resetBalanceComppointsInactivitySettingsLayoutControlItem.Name = "layoutControlItem3";
      resetBalanceComppointsInactivitySettingsLayoutControlItem.Size = new System.Drawing.Size (402, 55);
      resetBalanceComppointsInactivitySettingsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      resetBalanceComppointsInactivitySettingsLayoutControlItem.Text = "layoutControlItem3";
      resetBalanceComppointsInactivitySettingsLayoutControlItem.TextSize = new System.Drawing.Size (0, 0);
      resetBalanceComppointsInactivitySettingsLayoutControlItem.TextToControlDistance = 0;
      resetBalanceComppointsInactivitySettingsLayoutControlItem.TextVisible = false;
      // 
      // lockPlayerAccountInactivitySettingsControlLayoutControlItem
      // 
      lockPlayerAccountInactivitySettingsControlLayoutControlItem.Control = lockPlayerAccountInactivitySettingsControl;
      lockPlayerAccountInactivitySettingsControlLayoutControlItem.CustomizationFormText = "layoutControlItem4";
      // 171 = 114 + 55 + 2, the last row, ending at the 226-pixel bottom of the layout area.
      lockPlayerAccountInactivitySettingsControlLayoutControlItem.Location = new System.Drawing.Point (0, 171);
      lockPlayerAccountInactivitySettingsControlLayoutControlItem.MaxSize = new System.Drawing.Size (0, 55);
      lockPlayerAccountInactivitySettingsControlLayoutControlItem.MinSize = new System.Drawing.Size (201, 55);
      lockPlayerAccountInactivitySettingsControlLayoutControlItem.Name = "layoutControlItem4";
      lockPlayerAccountInactivitySettingsControlLayoutControlItem.Size = new System.Drawing.Size (402, 55);
      lockPlayerAccountInactivitySettingsControlLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      lockPlayerAccountInactivitySettingsControlLayoutControlItem.Text = "layoutControlItem4";
      lockPlayerAccountInactivitySettingsControlLayoutControlItem.TextSize = new System.Drawing.Size (0, 0);
      lockPlayerAccountInactivitySettingsControlLayoutControlItem.TextToControlDistance = 0;
      lockPlayerAccountInactivitySettingsControlLayoutControlItem.TextVisible = false;
      // 
      // sendNotificationInactivitySettingsSimpleSeparator
      // 
      sendNotificationInactivitySettingsSimpleSeparator.CustomizationFormText = "simpleSeparator1";
      // A 2-pixel line between the first and second rows; the other separators follow the same
      // 57-pixel step.
      sendNotificationInactivitySettingsSimpleSeparator.Location = new System.Drawing.Point (0, 55);
      sendNotificationInactivitySettingsSimpleSeparator.Name = "simpleSeparator1";
      sendNotificationInactivitySettingsSimpleSeparator.Size = new System.Drawing.Size (402, 2);
      sendNotificationInactivitySettingsSimpleSeparator.Text = "simpleSeparator1";
      // 
      // decreaseBalanceComppointsInactivitySettingsSimpleSeparator
      // 
      decreaseBalanceComppointsInactivitySettingsSimpleSeparator.CustomizationFormText = "simpleSeparator2";
      decreaseBalanceComppointsInactivitySettingsSimpleSeparator.Location = new System.Drawing.Point (0, 112);
      decreaseBalanceComppointsInactivitySettingsSimpleSeparator.Name = "simpleSeparator2";
      decreaseBalanceComppointsInactivitySettingsSimpleSeparator.Size = new System.Drawing.Size (402, 2);
      decreaseBalanceComppointsInactivitySettingsSimpleSeparator.Text = "simpleSeparator2";
      // 
      // resetBalanceComppointsInactivitySettingsSimpleSeparator
      // 
      resetBalanceComppointsInactivitySettingsSimpleSeparator.CustomizationFormText = "simpleSeparator3";
      resetBalanceComppointsInactivitySettingsSimpleSeparator.Location = new System.Drawing.Point (0, 169);
      resetBalanceComppointsInactivitySettingsSimpleSeparator.Name = "simpleSeparator3";
      resetBalanceComppointsInactivitySettingsSimpleSeparator.Size = new System.Drawing.Size (402, 2);
      resetBalanceComppointsInactivitySettingsSimpleSeparator.Text = "simpleSeparator3";
      // 
      // PlayersInactivitySettingsForm
      // 
      AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      // Height 266 is the 226-pixel layout area plus the button strip, where the buttons sit at y
      // 232 with height 23.
      ClientSize = new System.Drawing.Size (402, 266);
      Controls.Add (layoutControl);
      Controls.Add (cancelSimpleButton);
      Controls.Add (saveButton);
      // Fixed borders and no maximize box keep the dialog at this size, so the pixel layout above
      // is not stretched.
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      Name = "PlayersInactivitySettingsForm";
      ShowIcon = false;
      Text = "Edit Inactivity Settings";
      // Wired last, so the handler runs when the form is first shown, after the public constructor
      // has set the bean.
      Load += new EventHandler (PlayersInactivitySettingsForm_Load);
      ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit ();
      // Layout resumes without an immediate pass; the form's ResumeLayout below finishes the
      // batch.
      layoutControl.ResumeLayout (false);
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup).EndInit ();
      ((System.ComponentModel.ISupportInitialize)sendNotificationInactivitySettingsLayoutControlItem).EndInit ();
      ((System.ComponentModel.ISupportInitialize)decreaseBalanceComppointsInactivitySettingsLayoutControlItem).EndInit ();
      ((System.ComponentModel.ISupportInitialize)resetBalanceComppointsInactivitySettingsLayoutControlItem).EndInit ();
      ((System.ComponentModel.ISupportInitialize)lockPlayerAccountInactivitySettingsControlLayoutControlItem).EndInit ();
      ((System.ComponentModel.ISupportInitialize)sendNotificationInactivitySettingsSimpleSeparator).EndInit ();
      ((System.ComponentModel.ISupportInitialize)decreaseBalanceComppointsInactivitySettingsSimpleSeparator).EndInit ();
      ((System.ComponentModel.ISupportInitialize)resetBalanceComppointsInactivitySettingsSimpleSeparator).EndInit ();
      // Resumes the form's layout without forcing a pass; layout happens when the form is first
      // shown.
      ResumeLayout (false);
    }
  }
}
