/*
 * Dialog for giving a bonus. The bonus settings are edited in a BonusSettingsControl bound to a
 * GiveBonusBean, and an administrator comment is collected as well. The bean drives the form
 * through two hooks: its BonusSettingsCountChanged event switches the save button on or off, and
 * its OnSave callback ends a save attempt. Clicking save writes the control's settings and the
 * comment into the bean, disables the button, and invokes bean.Save. When OnSave reports success
 * the form closes; otherwise the button is restored from the last known bonus count.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;

internal class GiveBonusForm : BaseForm
{
    private readonly GiveBonusBean bean;

    /// <summary>
    /// True while the bean reports at least one bonus setting. This is the only condition
    /// UpdateSaveButton uses to enable saving.
    /// </summary>
    private bool hasBonus;

    private IContainer components;

    private GroupControl giveBonusGroupControl;

    private LabelControl playerLabelControl;

    private SimpleButton saveSimpleButton;

    private SimpleButton cancelSimpleButton;

    private MemoEdit commentMemoEdit;

    private LabelControl commentLabelControl;

    private BonusSettingsControl bonusSettingsControl;

    private TableLayoutPanel tableLayoutPanel;

    private TableLayoutPanel giveBonusTableLayoutPanel;

    private PanelControl panelControl;

    private FlowLayoutPanel buttonsFlowLayoutPanel;

    private LabelControl helpLabelControl;

    /// <summary>
    /// The save button starts disabled and stays so until the bean raises BonusSettingsCountChanged
    /// with a count above zero.
    /// </summary>
    private GiveBonusForm()
    {
        InitializeComponent();
        DevExpressControlHelper.IncludeBarManager(this);
        EnableSaving(enable: false);
    }

    public GiveBonusForm(GiveBonusBean bean)
        : this()
    {
        this.bean = bean;
        bonusSettingsControl.Init(bean);
        bonusSettingsControl.SetDisableStatePainter(true);
        // Keeps the save button in step with the number of bonus settings in the bean, for example
        // a count of 0 disables it and 2 enables it.
        bean.BonusSettingsCountChanged += BonusSettingsCountChanged;
        // The bean calls back here when a save finishes, and the argument says whether it
        // succeeded.
        bean.OnSave = OnSave;
    }

    private string Comment => (string)commentMemoEdit.EditValue;

    private void GiveBonusForm_Load(object sender, EventArgs e)
    {
        // Pins the size the form has at load time as its minimum, so the resizable dialog cannot
        // shrink below its designed layout.
        MinimumSize = new Size(Width, Height);
        int playersCount = bean.PlayersCount;
        playerLabelControl.Text = $"Players: {playersCount}";
        Text = $"Give a bonus to {playersCount} players";
    }

    private void BonusSettingsCountChanged(int i)
    {
        hasBonus = i > 0;
        UpdateSaveButton();
    }

    private void UpdateSaveButton()
    {
        EnableSaving(hasBonus);
    }

    private void EnableSaving(bool enable)
    {
        saveSimpleButton.Enabled = enable;
    }

    private void saveSimpleButton_Click(object sender, EventArgs e)
    {
        // Settings are pushed from the control into the bean before bean.Save runs, so the save
        // sees the current edits.
        bonusSettingsControl.Save();
        bean.Comment = Comment;
        // Disabling the button before invoking Save stops a second click from starting another
        // save while one is pending.
        EnableSaving(enable: false);
        bean.Save?.Invoke();
    }

    private void OnSave(bool isLoaded)
    {
        // Invoke runs the body on the form's UI thread, so the bean may raise OnSave from another
        // thread. On failure the button is re-enabled only if hasBonus is still true.
        Invoke(new MethodInvoker(delegate
        {
            if (isLoaded)
            {
                Close();
            }
            else
            {
                UpdateSaveButton();
            }
        }));
    }

    private void cancelSimpleButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void helpLabelControl_Click(object sender, EventArgs e)
    {
        WebDocPages.DOCS_URL_PROMO_MANUAL_START.Open(bean.WebDocPageUrl);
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
        giveBonusGroupControl = new GroupControl();
        helpLabelControl = new LabelControl();
        giveBonusTableLayoutPanel = new TableLayoutPanel();
        playerLabelControl = new LabelControl();
        commentMemoEdit = new MemoEdit();
        commentLabelControl = new LabelControl();
        panelControl = new PanelControl();
        bonusSettingsControl = new BonusSettingsControl();
        saveSimpleButton = new SimpleButton();
        cancelSimpleButton = new SimpleButton();
        tableLayoutPanel = new TableLayoutPanel();
        buttonsFlowLayoutPanel = new FlowLayoutPanel();
        ((ISupportInitialize)giveBonusGroupControl).BeginInit();
        giveBonusGroupControl.SuspendLayout();
        giveBonusTableLayoutPanel.SuspendLayout();
        ((ISupportInitialize)commentMemoEdit.Properties).BeginInit();
        ((ISupportInitialize)panelControl).BeginInit();
        panelControl.SuspendLayout();
        tableLayoutPanel.SuspendLayout();
        buttonsFlowLayoutPanel.SuspendLayout();
        SuspendLayout();
        // giveBonusGroupControl
        giveBonusGroupControl.Controls.Add(helpLabelControl);
        giveBonusGroupControl.Controls.Add(giveBonusTableLayoutPanel);
        giveBonusGroupControl.Dock = DockStyle.Fill;
        giveBonusGroupControl.Location = new Point(3, 3);
        giveBonusGroupControl.Name = "giveBonusGroupControl";
        giveBonusGroupControl.Size = new Size(354, 338);
        giveBonusGroupControl.TabIndex = 0;
        giveBonusGroupControl.Text = "Give bonus";
        // helpLabelControl
        helpLabelControl.Appearance.Image = Resources.knowledgebasearticle;
        helpLabelControl.Appearance.Options.UseImage = true;
        helpLabelControl.AutoSizeMode = LabelAutoSizeMode.None;
        helpLabelControl.Cursor = Cursors.Hand;
        helpLabelControl.Location = new Point(67, 1);
        helpLabelControl.Name = "helpLabelControl";
        helpLabelControl.Size = new Size(19, 19);
        helpLabelControl.TabIndex = 10;
        helpLabelControl.Click += helpLabelControl_Click;
        // giveBonusTableLayoutPanel
        giveBonusTableLayoutPanel.ColumnCount = 1;
        giveBonusTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        giveBonusTableLayoutPanel.Controls.Add(playerLabelControl, 0, 0);
        giveBonusTableLayoutPanel.Controls.Add(commentMemoEdit, 0, 5);
        giveBonusTableLayoutPanel.Controls.Add(commentLabelControl, 0, 4);
        giveBonusTableLayoutPanel.Controls.Add(panelControl, 0, 2);
        giveBonusTableLayoutPanel.Dock = DockStyle.Fill;
        giveBonusTableLayoutPanel.Location = new Point(2, 20);
        giveBonusTableLayoutPanel.Name = "giveBonusTableLayoutPanel";
        giveBonusTableLayoutPanel.RowCount = 6;
        giveBonusTableLayoutPanel.RowStyles.Add(new RowStyle());
        giveBonusTableLayoutPanel.RowStyles.Add(new RowStyle());
        giveBonusTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 70f));
        giveBonusTableLayoutPanel.RowStyles.Add(new RowStyle());
        giveBonusTableLayoutPanel.RowStyles.Add(new RowStyle());
        giveBonusTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 30f));
        giveBonusTableLayoutPanel.Size = new Size(350, 316);
        giveBonusTableLayoutPanel.TabIndex = 4;
        // playerLabelControl
        playerLabelControl.Location = new Point(3, 3);
        playerLabelControl.Name = "playerLabelControl";
        playerLabelControl.Padding = new Padding(7, 0, 0, 0);
        playerLabelControl.Size = new Size(41, 13);
        playerLabelControl.TabIndex = 0;
        playerLabelControl.Text = "Player:";
        // commentMemoEdit
        commentMemoEdit.Dock = DockStyle.Fill;
        commentMemoEdit.Location = new Point(10, 235);
        commentMemoEdit.Margin = new Padding(10, 3, 3, 3);
        commentMemoEdit.Name = "commentMemoEdit";
        commentMemoEdit.Size = new Size(337, 78);
        commentMemoEdit.TabIndex = 3;
        // commentLabelControl
        commentLabelControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        commentLabelControl.Location = new Point(3, 216);
        commentLabelControl.Name = "commentLabelControl";
        commentLabelControl.Padding = new Padding(7, 0, 0, 0);
        commentLabelControl.Size = new Size(144, 13);
        commentLabelControl.TabIndex = 2;
        commentLabelControl.Text = "Comment for administrators:";
        // panelControl
        panelControl.BorderStyle = BorderStyles.NoBorder;
        panelControl.Controls.Add(bonusSettingsControl);
        panelControl.Dock = DockStyle.Fill;
        panelControl.Location = new Point(3, 22);
        panelControl.Name = "panelControl";
        panelControl.Size = new Size(344, 188);
        panelControl.TabIndex = 4;
        // bonusSettingsControl
        bonusSettingsControl.Dock = DockStyle.Fill;
        bonusSettingsControl.Location = new Point(0, 0);
        bonusSettingsControl.Margin = new Padding(5, 3, 3, 3);
        bonusSettingsControl.Name = "bonusSettingsControl";
        bonusSettingsControl.Size = new Size(344, 188);
        bonusSettingsControl.TabIndex = 1;
        // saveSimpleButton
        saveSimpleButton.AutoSize = true;
        saveSimpleButton.Location = new Point(201, 3);
        saveSimpleButton.MinimumSize = new Size(75, 0);
        saveSimpleButton.Name = "saveSimpleButton";
        saveSimpleButton.Size = new Size(75, 22);
        saveSimpleButton.TabIndex = 1;
        saveSimpleButton.Text = "Give bonus";
        saveSimpleButton.Click += saveSimpleButton_Click;
        // cancelSimpleButton
        cancelSimpleButton.Location = new Point(282, 3);
        cancelSimpleButton.Name = "cancelSimpleButton";
        cancelSimpleButton.Size = new Size(75, 22);
        cancelSimpleButton.TabIndex = 2;
        cancelSimpleButton.Text = "Cancel";
        cancelSimpleButton.Click += cancelSimpleButton_Click;
        // tableLayoutPanel
        tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        tableLayoutPanel.ColumnCount = 1;
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        tableLayoutPanel.Controls.Add(giveBonusGroupControl, 0, 0);
        tableLayoutPanel.Location = new Point(12, 12);
        tableLayoutPanel.Name = "tableLayoutPanel";
        tableLayoutPanel.RowCount = 2;
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        tableLayoutPanel.RowStyles.Add(new RowStyle());
        tableLayoutPanel.Size = new Size(360, 344);
        tableLayoutPanel.TabIndex = 3;
        // buttonsFlowLayoutPanel
        buttonsFlowLayoutPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        buttonsFlowLayoutPanel.Controls.Add(cancelSimpleButton);
        buttonsFlowLayoutPanel.Controls.Add(saveSimpleButton);
        buttonsFlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
        buttonsFlowLayoutPanel.Location = new Point(12, 362);
        buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
        buttonsFlowLayoutPanel.Size = new Size(360, 28);
        buttonsFlowLayoutPanel.TabIndex = 4;
        // GiveBonusForm
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(384, 401);
        Controls.Add(buttonsFlowLayoutPanel);
        Controls.Add(tableLayoutPanel);
        IconOptions.ShowIcon = false;
        MaximizeBox = false;
        Name = "GiveBonusForm";
        SizeGripStyle = SizeGripStyle.Show;
        Text = "GiveBonusForm";
        Load += GiveBonusForm_Load;
        ((ISupportInitialize)giveBonusGroupControl).EndInit();
        giveBonusGroupControl.ResumeLayout(false);
        giveBonusTableLayoutPanel.ResumeLayout(false);
        giveBonusTableLayoutPanel.PerformLayout();
        ((ISupportInitialize)commentMemoEdit.Properties).EndInit();
        ((ISupportInitialize)panelControl).EndInit();
        panelControl.ResumeLayout(false);
        tableLayoutPanel.ResumeLayout(false);
        buttonsFlowLayoutPanel.ResumeLayout(false);
        buttonsFlowLayoutPanel.PerformLayout();
        ResumeLayout(false);
    }
}
