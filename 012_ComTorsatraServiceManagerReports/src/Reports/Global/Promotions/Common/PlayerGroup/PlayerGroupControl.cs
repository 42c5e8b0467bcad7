/*
 * Edits one player-group bonus setting: a combo picks the group that players are included into or
 * excluded from, and a label lists the actions that group performs on that event. Init must run
 * before Save or any selection change, because it fills the combo from the bean's group names and
 * stores the bean and setting that the other methods use. Changing the selection asks the bean to
 * load that group's actions, and the callback writes them into the label on the UI thread. Save
 * writes the selected group back into the setting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.TextSources;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PlayerGroup
{
    internal class PlayerGroupControl : BasePromoBonusControl
    {
        /// <summary>
        /// Fixed at construction; it chooses the label texts and whether inclusion or exclusion
        /// actions are loaded.
        /// </summary>
        private readonly bool onInclusion;
        private PlayerGroupBonusSettingBean bean;
        private BLPlayerGroupBonusSetting bonusSetting;

        private System.ComponentModel.IContainer components;
        private LabelControl groupTitleLabelControl;
        private ComboBoxEdit groupComboBoxEdit;
        private LabelControl actionsTitleLabelControl;
        private LabelControl actionsLabelControl;
        private TableLayoutPanel tableLayoutPanel;

        private PlayerGroupControl()
        {
            InitializeComponent();
            InitEdit(groupComboBoxEdit);
            // Replaces the designer placeholder "actions" so the label stays blank until actions
            // are loaded.
            actionsLabelControl.Text = string.Empty;
        }

        public PlayerGroupControl(bool onInclusion)
            : this()
        {
            // Runs after the private constructor, so these texts replace the designer's default
            // inclusion wording.
            this.onInclusion = onInclusion;
            groupTitleLabelControl.Text = onInclusion ? "Include to" : "Exclude from";
            actionsTitleLabelControl.Text = onInclusion ? "Actions to perform on inclusion (see group settings)" :
                 "Actions to perform on exclusion (see group settings)";
        }

        public override void SetValidationProvider(DXValidationProvider validationProvider)
        {
            base.SetValidationProvider(validationProvider);
            // The form only validates once a group is chosen in the combo.
            validationProvider.SetValidationRule(groupComboBoxEdit, new RequiredValidationRule());
        }

        public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
        {
            this.bean = (PlayerGroupBonusSettingBean)bean;
            this.bonusSetting = (BLPlayerGroupBonusSetting)bean.BonusSetting;

            ComboHelper.AddComboDictionaryItemsWithoutSelection(this.bean.PlayerGroupNames, groupComboBoxEdit);
            // With no stored group, the combo stays unselected and no actions are loaded.
            if (bonusSetting.Group == null)
            {
                return;
            }
            // A deleted group is not selected in the combo. Its name is shown struck through and
            // gray as null text instead, so "VIP" becomes "<color=gray><s>VIP</s></color>", and
            // the tags render because AllowHtmlDraw is on. Its actions are still loaded directly.
            if (bonusSetting.Group.Status == PlayerGroupStatus.Deleted)
            {
                groupComboBoxEdit.Properties.NullText = string.Format("<color=gray>{0}</color>", string.Format("<s>{0}</s>", bonusSetting.Group.Name));
                groupComboBoxEdit.ToolTip = "Selected group was deleted. Bonus will be skipped.";
                LoadActions(bonusSetting.Group.Guid);
            }
            else
            {
                ComboHelper.SelectItemByKey(bonusSetting.Group.Guid, groupComboBoxEdit);
            }
        }

        public override void Save()
        {
            BLBaseGUID playerGroupId = ComboHelper.GetSelectedKey<BLBaseGUID>(groupComboBoxEdit);
            bonusSetting.Group = bean.PlayerGroupNames[playerGroupId];
        }

        private void groupComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Clears the deleted-group tooltip and the previous actions before the new list
            // arrives.
            groupComboBoxEdit.ToolTip = string.Empty;
            actionsLabelControl.Text = string.Empty;
            BLBaseGUID playerGroupId = ComboHelper.GetSelectedKey<BLBaseGUID>(groupComboBoxEdit);
            LoadActions(playerGroupId);
        }

        private void LoadActions(BLBaseGUID groupId)
        {
            bean.LoadPlayerGroupActions(groupId, onInclusion, PlayerGroupActionsLoaded);
        }
        private void PlayerGroupActionsLoaded(IReadOnlyList<BLTextSources> result)
        {
            // The sources are formatted on the calling thread, then Invoke sets the label on the
            // UI thread. Two sources give "- A<br>- B", which shows as two lines because
            // AllowHtmlString is on. An empty result leaves the label blank.
            var actions = result.Select(source => "- " + TextSourceFormatter.Format(source)).ToList();
            Invoke((MethodInvoker)delegate
            {
                actionsLabelControl.Text = string.Join("<br>", actions);
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            groupTitleLabelControl = new LabelControl();
            groupComboBoxEdit = new ComboBoxEdit();
            actionsTitleLabelControl = new LabelControl();
            actionsLabelControl = new LabelControl();
            tableLayoutPanel = new TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)groupComboBoxEdit.Properties).BeginInit();
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            //
            // groupTitleLabelControl
            //
            groupTitleLabelControl.Anchor = AnchorStyles.Left;
            groupTitleLabelControl.Location = new Point(3, 6);
            groupTitleLabelControl.Name = "groupTitleLabelControl";
            groupTitleLabelControl.Size = new Size(48, 13);
            groupTitleLabelControl.TabIndex = 0;
            groupTitleLabelControl.Text = "Include to";
            //
            // groupComboBoxEdit
            //
            groupComboBoxEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupComboBoxEdit.Location = new Point(57, 3);
            groupComboBoxEdit.Name = "groupComboBoxEdit";
            groupComboBoxEdit.Properties.AllowHtmlDraw = DefaultBoolean.True;
            groupComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            groupComboBoxEdit.Properties.NullText = "<color=gray>(none)</color>";
            groupComboBoxEdit.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            groupComboBoxEdit.Size = new Size(388, 20);
            groupComboBoxEdit.TabIndex = 1;
            groupComboBoxEdit.EditValueChanged += groupComboBoxEdit_EditValueChanged;
            //
            // actionsTitleLabelControl
            //
            actionsTitleLabelControl.Location = new Point(12, 35);
            actionsTitleLabelControl.Name = "actionsTitleLabelControl";
            actionsTitleLabelControl.Size = new Size(247, 13);
            actionsTitleLabelControl.TabIndex = 1;
            actionsTitleLabelControl.Text = "Actions to perform on inclusion (see group settings)";
            //
            // actionsLabelControl
            //
            actionsLabelControl.AllowHtmlString = true;
            actionsLabelControl.Appearance.Options.UseTextOptions = true;
            actionsLabelControl.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            actionsLabelControl.Location = new Point(21, 54);
            actionsLabelControl.Name = "actionsLabelControl";
            actionsLabelControl.Size = new Size(34, 13);
            actionsLabelControl.TabIndex = 2;
            actionsLabelControl.Text = "actions";
            //
            // tableLayoutPanel
            //
            tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(groupComboBoxEdit, 1, 0);
            tableLayoutPanel.Controls.Add(groupTitleLabelControl, 0, 0);
            tableLayoutPanel.Location = new Point(9, 3);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 1;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Size = new Size(448, 26);
            tableLayoutPanel.TabIndex = 3;
            //
            // PlayerGroupControl
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel);
            Controls.Add(actionsLabelControl);
            Controls.Add(actionsTitleLabelControl);
            Name = "PlayerGroupControl";
            Padding = new Padding(6, 0, 0, 0);
            Size = new Size(460, 70);
            ((System.ComponentModel.ISupportInitialize)groupComboBoxEdit.Properties).EndInit();
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
