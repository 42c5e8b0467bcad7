/*
 * Base dialog for adding players to player groups or removing them, with subclasses supplying the
 * include- or exclude-specific rules. The shared bean carries the players, the groups and their
 * usage counts. The bean calls back through OnLoad and OnSave, and both marshal onto the UI thread
 * with Invoke. OnLoad fills the checked list and lets the subclass set each item's initial state.
 * The Save button stays disabled until at least one group passes CheckGroupId. On Save, the
 * choices are written into the bean and bean.Save runs; OnSave then closes the dialog on success
 * or re-enables Save on failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;

internal abstract class BaseIncludeExcludePlayerGroupsForm : BaseForm
{
  protected readonly IncludeExcludePlayerGroupsBean bean;
  /// <summary>
  /// Set by the subclass; used as the window title and inside the empty-groups error message.
  /// </summary>
  protected string caption;

  /// <summary>
  /// The {0} placeholder is filled with caption.
  /// </summary>
  private const string EMPTY_GROUPS_MESSAGE =
    "There are no any Player Groups.\nTo use function '{0}',\nplease create at least one group.";

  private const string PLAYER = "Player:";
  private const string PLAYERS = "Players:";

  private IContainer components;
  private DevExpress.XtraEditors.GroupControl groupControl;
  private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
  private DevExpress.XtraEditors.SimpleButton saveSimpleButton;
  private DevExpress.XtraEditors.CheckEdit performActionsCheckEdit;
  private DevExpress.XtraEditors.LabelControl playersTextLabelControl;
  private DevExpress.XtraEditors.LabelControl playersLabelControl;
  protected DevExpress.XtraEditors.LabelControl includeExcludeLabelControl;
  protected DevExpress.XtraEditors.CheckEdit includeExludePermanentlyCheckEdit;
  protected DevExpress.XtraEditors.CheckedListBoxControl playerGroupsCheckedListBoxControl;

  /// <summary>
  /// Defaults: the permanent option is unchecked, Perform actions is checked, and Save is disabled
  /// until a group qualifies.
  /// </summary>
  private BaseIncludeExcludePlayerGroupsForm()
  {
    InitializeComponent();
    IncludeExludePermanentlyChecked = false;
    PerformActionsChecked = true;
    EnableSave(false);
  }

  protected BaseIncludeExcludePlayerGroupsForm(IncludeExcludePlayerGroupsBean bean) : this()
  {
    this.bean = bean;
    // Registers the callbacks the bean uses to report that loading or saving has finished.
    this.bean.OnLoad = OnLoad;
    this.bean.OnSave = OnSave;
  }

  private bool PerformActionsChecked
  {
    get
    {
      return performActionsCheckEdit.Checked;
    }

    set
    {
      performActionsCheckEdit.Checked = value;
    }
  }

  private bool IncludeExludePermanentlyChecked
  {
    get
    {
      return includeExludePermanentlyCheckEdit.Checked;
    }

    set
    {
      includeExludePermanentlyCheckEdit.Checked = value;
    }
  }

  private void EnableSave(bool enable)
  {
    saveSimpleButton.Enabled = enable;
  }

  /// <summary>
  /// When isLoaded is false, nothing happens. A successful load with no groups shows an error, and
  /// the list stays empty.
  /// </summary>
  private void OnLoad(bool isLoaded)
  {
    Invoke(new MethodInvoker(() =>
    {
      if (isLoaded)
      {
        if (!bean.PlayerGroups.IsEmpty())
        {
          CheckedComboHelper.AddComboDictionaryItems(bean.PlayerGroups, null, playerGroupsCheckedListBoxControl);
          foreach (CheckedListBoxItem c in playerGroupsCheckedListBoxControl.Items.ToGenericList<CheckedListBoxItem>())
          {
            BLBaseGUID groupId = (c.Value as ComboDictionaryItem<BLBaseGUID>).Key;
            // The subclass sets each item's initial check state from its group id.
            InitCheckedListBoxItemItem(c, groupId);
          }
        }
        else
        {
          MessageHelper.ShowErrorMessage(string.Format(EMPTY_GROUPS_MESSAGE, caption));
        }
      }
    }));
  }

  private void OnSave(bool isLoaded)
  {
    Invoke(new MethodInvoker(() =>
    {
      if (isLoaded)
      {
        // A failed save re-enables Save so the user can try again, since the click handler
        // disabled it.
        Close();
      }
      else
      {
        EnableSave(true);
      }
    }));
  }

  private void IncludeExcludePlayerGroupsForm_Load(object sender, EventArgs e)
  {
    // InitForm runs before caption is read, so a caption that InitForm sets is used for the title.
    InitForm();
    Text = caption;
    int count = bean.Players.Count;
    // A single player is shown as "Account (NickName)". Any other count, including zero, is shown
    // only as a number.
    if (count == 1)
    {
      playersTextLabelControl.Text = PLAYER;
      BLPlayer player = bean.Players.GetFirstElement();
      playersLabelControl.Text = $"{player.Account} ({player.NickName})";
    }
    else
    {
      playersTextLabelControl.Text = PLAYERS;
      playersLabelControl.Text = count.ToString();
    }

    // The size after layout becomes the minimum, so the dialog can grow but not shrink.
    MinimumSize = new System.Drawing.Size(Width, Height);
  }

  /// <summary>
  /// Only groups that the subclass accepts for their current check state through CheckGroupId are
  /// collected.
  /// </summary>
  private ICollection<BLBaseGUID> GetCheckedGroupIds()
  {
    List<BLBaseGUID> result = new List<BLBaseGUID>();
    foreach (CheckedListBoxItem item in playerGroupsCheckedListBoxControl.Items)
    {
      BLBaseGUID groupId = (item.Value as ComboDictionaryItem<BLBaseGUID>).Key;
      if (CheckGroupId(groupId, item.CheckState))
      {
        result.Add(groupId);
      }
    }

    return result;
  }

  private void saveSimpleButton_Click(object sender, EventArgs e)
  {
    bean.PlayerGroupIds = GetCheckedGroupIds();
    bean.IncludeExludePermanently = IncludeExludePermanentlyChecked;
    bean.PerformActions = PerformActionsChecked;
    // Save stays disabled until OnSave reports the result. If Save is null, nothing is sent and
    // the button stays disabled.
    EnableSave(false);
    if (bean.Save != null)
    {
      bean.Save();
    }
  }

  private void cancelSimpleButton_Click(object sender, EventArgs e)
  {
    Close();
  }

  private BLBaseGUID GetCheckedItem(int index)
  {
    CheckedListBoxItem item = playerGroupsCheckedListBoxControl.Items[index];
    BLBaseGUID id = (item.Value as ComboDictionaryItem<BLBaseGUID>).Key;
    return id;
  }

  private void playerGroupsCheckedListBoxControl_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
  {
    ICollection<BLBaseGUID> groupIds = GetCheckedGroupIds();
    // Save is enabled only while at least one group qualifies.
    EnableSave(groupIds.Count > 0);
  }

  /// <summary>
  /// The subclass is asked only about groups that some, but not all, of the selected players belong
  /// to. Example: with 3 players and a usage of 2, OnItemChecking runs. With a usage of 3, or no
  /// usage entry, the default check change goes ahead.
  /// </summary>
  private void playerGroupsCheckedListBoxControl_ItemChecking(object sender, ItemCheckingEventArgs e)
  {
    BLBaseGUID checkedId = GetCheckedItem(e.Index);
    if (!bean.PlayerGroupUsages.ContainsKey(checkedId))
    {
      return;
    }

    int count = bean.PlayerGroupUsages[checkedId];
    if (bean.Players.Count == count)
    {
      return;
    }

    OnItemChecking(e);
  }

  /// <summary>
  /// Sets an item's initial state for the group it represents.
  /// </summary>
  protected abstract void InitCheckedListBoxItemItem(CheckedListBoxItem item, BLBaseGUID groupId);

  /// <summary>
  /// Decides whether a group in the given check state goes into the saved selection.
  /// </summary>
  protected abstract bool CheckGroupId(BLBaseGUID groupId, CheckState checkState);

  protected abstract void InitForm();

  /// <summary>
  /// Handles a check change for a group that only some of the selected players belong to.
  /// </summary>
  protected abstract void OnItemChecking(ItemCheckingEventArgs e);

  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }

    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds the layout and wires the ItemChecking, ItemCheck, Load and button handlers. The list
  /// checks items on click and sorts them ascending.
  /// </summary>
  private void InitializeComponent()
  {
    this.groupControl = new DevExpress.XtraEditors.GroupControl();
    this.includeExcludeLabelControl = new DevExpress.XtraEditors.LabelControl();
    this.performActionsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
    this.includeExludePermanentlyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
    this.playerGroupsCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
    this.playersTextLabelControl = new DevExpress.XtraEditors.LabelControl();
    this.playersLabelControl = new DevExpress.XtraEditors.LabelControl();
    this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
    this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
    ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
    this.groupControl.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.performActionsCheckEdit.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.includeExludePermanentlyCheckEdit.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.playerGroupsCheckedListBoxControl)).BeginInit();
    this.SuspendLayout();
    // groupControl
    this.groupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
    this.groupControl.Controls.Add(this.includeExcludeLabelControl);
    this.groupControl.Controls.Add(this.performActionsCheckEdit);
    this.groupControl.Controls.Add(this.includeExludePermanentlyCheckEdit);
    this.groupControl.Controls.Add(this.playerGroupsCheckedListBoxControl);
    this.groupControl.Controls.Add(this.playersTextLabelControl);
    this.groupControl.Controls.Add(this.playersLabelControl);
    this.groupControl.Location = new System.Drawing.Point(12, 12);
    this.groupControl.Name = "groupControl";
    this.groupControl.ShowCaption = false;
    this.groupControl.Size = new System.Drawing.Size(339, 202);
    this.groupControl.TabIndex = 0;
    this.groupControl.Text = "groupControl";
    // includeExcludeLabelControl
    this.includeExcludeLabelControl.Location = new System.Drawing.Point(15, 31);
    this.includeExcludeLabelControl.Name = "includeExcludeLabelControl";
    this.includeExcludeLabelControl.Size = new System.Drawing.Size(70, 13);
    this.includeExcludeLabelControl.TabIndex = 2;
    this.includeExcludeLabelControl.Text = "includeExclude";
    // performActionsCheckEdit
    this.performActionsCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    this.performActionsCheckEdit.Location = new System.Drawing.Point(15, 174);
    this.performActionsCheckEdit.Name = "performActionsCheckEdit";
    this.performActionsCheckEdit.Properties.AutoWidth = true;
    this.performActionsCheckEdit.Properties.Caption = "Perform actions";
    this.performActionsCheckEdit.Size = new System.Drawing.Size(97, 19);
    this.performActionsCheckEdit.TabIndex = 5;
    // includeExludePermanentlyCheckEdit
    this.includeExludePermanentlyCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    this.includeExludePermanentlyCheckEdit.Location = new System.Drawing.Point(15, 150);
    this.includeExludePermanentlyCheckEdit.Name = "includeExludePermanentlyCheckEdit";
    this.includeExludePermanentlyCheckEdit.Properties.AutoWidth = true;
    this.includeExludePermanentlyCheckEdit.Properties.Caption = "includeExludePermanently";
    this.includeExludePermanentlyCheckEdit.Size = new System.Drawing.Size(147, 19);
    this.includeExludePermanentlyCheckEdit.TabIndex = 4;
    // playerGroupsCheckedListBoxControl
    this.playerGroupsCheckedListBoxControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
    this.playerGroupsCheckedListBoxControl.CheckOnClick = true;
    this.playerGroupsCheckedListBoxControl.Location = new System.Drawing.Point(15, 53);
    this.playerGroupsCheckedListBoxControl.Name = "playerGroupsCheckedListBoxControl";
    this.playerGroupsCheckedListBoxControl.Size = new System.Drawing.Size(309, 90);
    this.playerGroupsCheckedListBoxControl.SortOrder = System.Windows.Forms.SortOrder.Ascending;
    this.playerGroupsCheckedListBoxControl.TabIndex = 3;
    this.playerGroupsCheckedListBoxControl.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.playerGroupsCheckedListBoxControl_ItemChecking);
    this.playerGroupsCheckedListBoxControl.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.playerGroupsCheckedListBoxControl_ItemCheck);
    // playersTextLabelControl
    this.playersTextLabelControl.Location = new System.Drawing.Point(16, 9);
    this.playersTextLabelControl.Name = "playersTextLabelControl";
    this.playersTextLabelControl.Size = new System.Drawing.Size(34, 13);
    this.playersTextLabelControl.TabIndex = 0;
    this.playersTextLabelControl.Text = "Player:";
    // playersLabelControl
    this.playersLabelControl.Location = new System.Drawing.Point(56, 9);
    this.playersLabelControl.Name = "playersLabelControl";
    this.playersLabelControl.Size = new System.Drawing.Size(55, 13);
    this.playersLabelControl.TabIndex = 1;
    this.playersLabelControl.Text = "playerLogin";
    // cancelSimpleButton
    this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this.cancelSimpleButton.Location = new System.Drawing.Point(276, 225);
    this.cancelSimpleButton.Name = "cancelSimpleButton";
    this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
    this.cancelSimpleButton.TabIndex = 2;
    this.cancelSimpleButton.Text = "Cancel";
    this.cancelSimpleButton.Click += new System.EventHandler(this.cancelSimpleButton_Click);
    // saveSimpleButton
    this.saveSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this.saveSimpleButton.Location = new System.Drawing.Point(195, 225);
    this.saveSimpleButton.Name = "saveSimpleButton";
    this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
    this.saveSimpleButton.TabIndex = 1;
    this.saveSimpleButton.Text = "Save";
    this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
    // BaseIncludeExcludePlayerGroupsForm
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(363, 260);
    this.Controls.Add(this.saveSimpleButton);
    this.Controls.Add(this.cancelSimpleButton);
    this.Controls.Add(this.groupControl);
    this.MaximizeBox = false;
    this.Name = "BaseIncludeExcludePlayerGroupsForm";
    this.ShowIcon = false;
    this.Text = "IncludeToPlayerGroupsForm";
    this.Load += new System.EventHandler(this.IncludeExcludePlayerGroupsForm_Load);
    ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
    this.groupControl.ResumeLayout(false);
    this.groupControl.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.performActionsCheckEdit.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.includeExludePermanentlyCheckEdit.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.playerGroupsCheckedListBoxControl)).EndInit();
    this.ResumeLayout(false);
  }
}
