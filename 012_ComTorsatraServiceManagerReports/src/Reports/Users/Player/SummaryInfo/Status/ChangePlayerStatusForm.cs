/*
 * Lets an operator lock, restrict or unlock one or several players, with optional notifications,
 * cancellation of cashouts and locked bonuses, black-list changes, referrer handling and a
 * reactivation period. The public constructor registers three callbacks on the bean. Load then
 * sets which controls are visible from the bean's feature flags and action type. When the bean
 * reports its data, OnDataLoaded fills the captions and starts a one-second timer, and the timer
 * and the period controls keep reactivationDate recomputed. actionButton_Click copies the control
 * state into the bean and calls Save, and OnSaved either closes the form or re-enables the button.
 * The time-offset subscription made in the constructor is removed in FormClosing.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
  internal partial class ChangePlayerStatusForm : BaseForm
  {
    /// <summary>
    /// Holds the loaded data for the selected players and receives the operator's choices before
    /// Save; the form both reads and writes it.
    /// </summary>
    private readonly ChangePlayerStatusBean bean;

    /// <summary>
    /// Recomputed by UpdateReactivationDateTime on every tick and edit; it is copied into the bean
    /// only when the "For" option is selected at click time.
    /// </summary>
    private DateTime reactivationDate;

    #region Constructors
    /// <summary>
    /// The designer leaves the referrer-notification and period controls enabled, so they are
    /// disabled here until their checkbox or radio option turns them on.
    /// </summary>
    private ChangePlayerStatusForm()
    {
      InitializeComponent();

      revenueAdjustmentTextEdit.Enabled = false;
      referrerNotificationFlowLayoutPanel.Enabled = false;
      referrerNotificationTemplateComboBoxEdit.Enabled = false;
      countPeriodSpinEdit.Enabled = false;
      dateRangeComboBoxEdit.Enabled = false;

      // These names bind the grid columns to the Type, Value and Group properties of the
      // black-list record objects given as DataSource.
      typeGridColumn.FieldName = "Type";
      valueGridColumn.FieldName = "Value";
      groupGridColumn.FieldName = "Group";

      // The shown "until" date and status text depend on the time offset, so a change of offset
      // recomputes them.
      TimeZoneManager.Instance.OnTimeOffsetChanged += new EventHandler(OnTimeOffsetChanged);
    }

    void OnTimeOffsetChanged(object sender, EventArgs eventArgs)
    {
      UpdateReactivationDateTime();
    }

    /// <summary>
    /// Each registered callback wraps its work in Invoke, so the bean may raise it from any thread
    /// and the controls are still touched on the UI thread.
    /// </summary>
    public ChangePlayerStatusForm(ChangePlayerStatusBean bean) : this()
    {
      this.bean = bean;
      bean.OnDataLoaded = OnDataLoaded;
      bean.OnEmailTemplatesLoaded = OnEmailTemplatesLoaded;
      bean.OnSaved = OnSaved;

      // The text edit starts at 0M so that EditValue is already a decimal, which
      // actionButton_Click casts directly; the rule with limit 0 is checked by Validate in that
      // handler.
      revenueAdjustmentTextEdit.SetTextEditMask(LocalValidityMasks.CurrencySigned);
      dxValidationProvider.SetValidationRule(revenueAdjustmentTextEdit, new MaxValidationRule(0M));
      revenueAdjustmentTextEdit.EditValue = 0M;
    }
    #endregion

    #region UI Events handling
    /// <summary>
    /// The finally block resumes layout even if OnLoad throws, so the form is never left with
    /// layout suspended.
    /// </summary>
    private void ChangePlayerStatusForm_Load(object sender, EventArgs e)
    {
      try
      {
        BeginUpdate();
        OnLoad();
      }
      finally
      {
        EndUpdate();
      }
    }

    /// <summary>
    /// Resets the captions and disables the action button until OnDataLoaded enables it; the
    /// visibility of each option depends on the bean's feature flags and the action type.
    /// </summary>
    private void OnLoad()
    {
      Text = String.Empty;
      playerLabelControl.Text = String.Empty;
      actionButton.Text = String.Empty;
      actionButton.Enabled = false;

      // The player notification checkbox appears only for the lock action and only when the email
      // feature is on.
      sendPlayerNotificationCheckEdit.Visible = bean.FeatureEmailNotification && bean.IsLockAction;

      cashoutsFlowLayoutPanel.Visible = bean.FeatureCashouts && !bean.IsUnlockAction;
      lockedBonusesFlowLayoutPanel.Visible = bean.FeatureLockedBonuses && !bean.IsUnlockAction;
      blackListCheckEdit.Visible = bean.FeatureBlackList;
      additionalActionsLabelControl.Visible = bean.FeatureEmailNotification || bean.FeatureCashouts || bean.FeatureLockedBonuses || bean.FeatureBlackList;

      // These stay hidden until the black-list checkbox is ticked, the referrer link is shown and
      // clicked, or SetReferrerText finds a referrer.
      blackListGridControl.Visible = false;
      referredActionsLabelControl.Visible = false;
      referrerFlowLayoutPanel.Visible = false;
      affiliateLabelControl.Visible = false;
      referrerNotificationFlowLayoutPanel.Visible = bean.FeatureEmailNotification;

      // For one player these checkboxes start disabled; SetCashoutsText, SetLockedBonusesText and
      // OnDataLoaded enable them only when there is something to act on.
      if (bean.IsSinglePlayer)
      {
        cancelActiveCashoutsCheckEdit.Enabled = false;
        cancelLockedBonusesCheckEdit.Enabled = false;
        blackListCheckEdit.Enabled = false;
      }
      else
      {
        if (!bean.IsUnlockAction)
        {
          sendPlayerNotificationCheckEdit.Text = Properties.Resources.SEND_NOTIFICATION_FOR_EACH_PLAYER;

          string all = String.Format("<b>{0}</b>", Properties.Resources.ALL.ToLower());
          cancelActiveCashoutsCheckEdit.Text = String.Format(Properties.Resources.CANCEL_X_OPENED_CASHOUTS_FOR_EACH_PLAYER, all);
          cashoutsPictureEdit.Visible = false;
          cancelLockedBonusesCheckEdit.Text = String.Format(Properties.Resources.CANCEL_X_LOCKED_BONUSES_FOR_EACH_PLAYER, all);
          lockedBonusesPictureEdit.Visible = false;
          blackListCheckEdit.Text = Properties.Resources.ADD_TO_BLACK_LIST_DATA_OF_EACH_PLAYER;
        }

        // With several players the grid shows only the Type column, without grouping.
        blackListGridView.ClearGrouping();
        groupGridColumn.Visible = false;
        valueGridColumn.Visible = false;
      }

      // Unlock hides the reactivation period panel and rewords the black-list checkbox as a
      // removal.
      switch (bean.ActionType)
      {
        case ChangePlayerStatusBean.ActionTypes.Lock:
          actionButton.Text = bean.IsSinglePlayer ? Properties.Resources.LOCK_PLAYER : Properties.Resources.LOCK_PLAYERS;
          break;
        case ChangePlayerStatusBean.ActionTypes.Restrict:
          actionButton.Text = bean.IsSinglePlayer ? Properties.Resources.RESTRICT_PLAYER : Properties.Resources.RESTRICT_PLAYERS;
          break;
        case ChangePlayerStatusBean.ActionTypes.Unlock:
          datePerionPanel.Visible = false;
          blackListCheckEdit.Text = bean.IsSinglePlayer ? Properties.Resources.REMOVE_PLAYERS_DATA_FROM_BLACK_LIST : Properties.Resources.REMOVE_ALL_PLAYERS_DATA_FROM_BLACK_LIST;
          actionButton.Text = bean.IsSinglePlayer ? Properties.Resources.UNLOCK_PLAYER : Properties.Resources.UNLOCK_PLAYERS;
          break;
        default:
          break;
      }

      // With several players the window title repeats the button caption; for one player
      // SetSinglePlayerText sets the title after loading.
      if (!bean.IsSinglePlayer)
      {
        Text = actionButton.Text;
      }
    }

    /// <summary>
    /// Suspends the form first and then each nested panel, so the whole change set is laid out in
    /// one pass.
    /// </summary>
    private void BeginUpdate()
    {
      SuspendLayout();

      tableLayoutPanel.SuspendLayout();
      actionsGroupControl.SuspendLayout();
      buttonsFlowLayoutPanel.SuspendLayout();
      actionsTableLayoutPanel.SuspendLayout();
      referrerFlowLayoutPanel.SuspendLayout();
      checkBoxFlowLayoutPanel.SuspendLayout();
      datePerionPanel.SuspendLayout();
      revenueAdjustmentFlowLayoutPanel.SuspendLayout();
      referrerNotificationFlowLayoutPanel.SuspendLayout();
      cashoutsFlowLayoutPanel.SuspendLayout();
      lockedBonusesFlowLayoutPanel.SuspendLayout();
    }

    /// <summary>
    /// Resumes the innermost panels before their containers and the form last, so each container
    /// lays out with its children already sized.
    /// </summary>
    private void EndUpdate()
    {
      revenueAdjustmentFlowLayoutPanel.ResumeLayout();
      referrerNotificationFlowLayoutPanel.ResumeLayout();
      cashoutsFlowLayoutPanel.ResumeLayout();
      lockedBonusesFlowLayoutPanel.ResumeLayout();
      referrerFlowLayoutPanel.ResumeLayout();
      checkBoxFlowLayoutPanel.ResumeLayout();
      datePerionPanel.ResumeLayout();
      actionsTableLayoutPanel.ResumeLayout();
      actionsGroupControl.ResumeLayout();
      buttonsFlowLayoutPanel.ResumeLayout();
      tableLayoutPanel.ResumeLayout();

      ResumeLayout();
    }

    /// <summary>
    /// Fills every section from the loaded data. When there is no reactivation date, or the player
    /// does not already have the target status, it defaults to "Permanently" with a count of 1.
    /// Otherwise it selects "For" and derives the count and unit from the existing date. The action
    /// button is enabled only if loading succeeded.
    /// </summary>
    void OnDataLoaded(bool isLoaded)
    {
      this.Invoke(new MethodInvoker(() =>
      {
        // HEADER
        if (bean.IsSinglePlayer)
        {
          SetSinglePlayerText();
        }
        else
        {
          SetMultiPlayerText();
        }

        // CANCEL CASHOUTS GROUP
        SetCashoutsText();

        // CANCEL LOCKED BONUSES GROUP
        SetLockedBonusesText();

        // BALCK LIST
        blackListCheckEdit.Enabled = !CollectionUtils.IsEmpty(bean.BlackListRecords);
        // The black-list checkbox is enabled only when there are records, so the grid it reveals
        // is never empty.
        blackListGridControl.DataSource = bean.BlackListRecords;

        // CANCEL REFERERRER
        SetReferrerText();

        // DATES
        if (!bean.ReactivationDate.HasValue || !bean.PlayerAlreadyHasStatus)
        {
          countPeriodSpinEdit.EditValue = 1;
          periodRadioGroup.SelectedIndex = 0;
        }
        else
        {
          periodRadioGroup.SelectedIndex = 1;

          SetStartValueToDatePeriodControls(bean);
        }

        UpdateReactivationDateTime();
        // The designer sets the interval to 1000 ms, so the "until" label follows the clock each
        // second.
        timer.Start();

        actionButton.Enabled = isLoaded;
      }));
    }

    /// <summary>
    /// Turns the remaining time into whole days, whole hours or minutes. Example at 10:20 with
    /// reactivation two days later at 00:00: the span is 1d 13h 40m, so D is 1 and the count is 1
    /// day; UpdateReactivationDateTime then gives today's midnight plus 2 days, which is the same
    /// date.
    /// </summary>
    private void SetStartValueToDatePeriodControls(ChangePlayerStatusBean bean)
    {
      DateTime now = TimeZoneManager.Instance.GetLocalNow();
      TimeSpan span = bean.ReactivationDate.Value.Subtract(now);
      int D = span.Days;
      int H = span.Hours;
      int M = span.Minutes;

      // The days branch leaves the unit combo unchanged, relying on the designer default of
      // "days".
      if (bean.ReactivationDate.Value.Hour == 0 && bean.ReactivationDate.Value.Minute == 0 && D > 0)
      {
        countPeriodSpinEdit.EditValue = D;
      }
      else if (bean.ReactivationDate.Value.Minute == 0 && H > 0)
      {
        // Example at 10:20 with reactivation at 15:00: the span is 4h 40m, so the count is 4
        // hours, and midnight plus 10+4+1 hours gives 15:00 again.
        countPeriodSpinEdit.EditValue = D * 24 + H;
        dateRangeComboBoxEdit.SelectedIndex = 1;
      }
      else
      {
        // Example at 10:20:30 with reactivation at 10:45: M is 24, and midnight plus 10h plus
        // 20+24+1 minutes gives 10:45. A zero count is raised to 1, the spin editor's minimum.
        int minutes = D * 24 * 60 + H * 60 + M;
        if (minutes == 0)
        {
          minutes++;
        }

        countPeriodSpinEdit.EditValue = minutes;
        dateRangeComboBoxEdit.SelectedIndex = 0;
      }

      countPeriodSpinEdit.Update();
      dateRangeComboBoxEdit.Update();
    }

    /// <summary>
    /// Picks the title and status formats for the action. The title gets the login, and the label
    /// gets the bold login, the current status and the time offset.
    /// </summary>
    private void SetSinglePlayerText()
    {
      string actionString = String.Empty;
      string currentStatusFormat = String.Empty;

      switch (bean.ActionType)
      {
        case ChangePlayerStatusBean.ActionTypes.Lock:
          actionString = Properties.Resources.LOCK_LOGIN;
          currentStatusFormat = Properties.Resources.LOCK_PLAYER_LOGIN_STATUS;
          break;
        case ChangePlayerStatusBean.ActionTypes.Restrict:
          actionString = Properties.Resources.RESTRICT_LOGIN;
          currentStatusFormat = Properties.Resources.RESTRICT_PLAYER_LOGIN_STATUS;
          break;
        case ChangePlayerStatusBean.ActionTypes.Unlock:
          actionString = Properties.Resources.UNLOCK_LOGIN;
          currentStatusFormat = Properties.Resources.UNLOCK_PLAYER_LOGIN_STATUS;
          break;
        default:
          break;
      }

      string login = bean.PlayerLogin;

      Text = String.Format(actionString, login);

      string colorString = String.Format("<b>{0}</b>", login);
      playerLabelControl.Text = String.Format(currentStatusFormat, colorString, GetCurrectPlayerStatus()) + " (" + TimeZoneManager.Instance.OffsetString + ")";
    }

    /// <summary>
    /// Builds "N players selected" and appends in parentheses the players the action will not
    /// change. For Restrict, both restricted and locked counts are joined with ", ", and any locked
    /// players add an info icon with a tooltip.
    /// </summary>
    private void SetMultiPlayerText()
    {
      string nonActionablePlayers = String.Empty;

      switch (bean.ActionType)
      {
        case ChangePlayerStatusBean.ActionTypes.Lock:
          if (bean.LockedPlayers > 0)
          {
            nonActionablePlayers = String.Format(Properties.Resources.X_ALREADY_LOCKED, bean.LockedPlayers);
          }
          // Restricted players are Lockable
          break;
        case ChangePlayerStatusBean.ActionTypes.Restrict:
          ICollection<string> info = new Collection<string>();

          if (bean.RestrictedPlayers > 0)
          {
            info.Add(String.Format(Properties.Resources.X_RESTRICTED, bean.RestrictedPlayers));
          }
          if (bean.LockedPlayers > 0)
          {
            info.Add(String.Format(Properties.Resources.X_LOCKED, bean.LockedPlayers));
            playerLabelControl.Appearance.Image = Properties.Resources.info;
            playerLabelControl.ImageAlignToText = ImageAlignToText.RightCenter;
            playerLabelControl.ToolTip = Properties.Resources.LOCKED_PLAYERS_WONT_BE_CHANGED;
          }

          if (info.Count > 0)
          {
            nonActionablePlayers = String.Join(", ", info);
          }
          break;
        case ChangePlayerStatusBean.ActionTypes.Unlock:
          if (bean.ActivePlayers > 0)
          {
            nonActionablePlayers = String.Format(Properties.Resources.X_ALREADY_ACTIVE, bean.ActivePlayers);
          }
          break;
        default:
          break;
      }

      string playersColor = String.Format("<b>{0}</b>", bean.PlayersCount);
      playerLabelControl.Text = String.Format(Properties.Resources.X_PLAYERS_SELECTED, playersColor);
      if (!String.IsNullOrEmpty(nonActionablePlayers))
      {
        playerLabelControl.Text += String.Format(" ({0})", nonActionablePlayers);
      }
    }

    /// <summary>
    /// The info icon is enabled even when there are no cashouts, which leaves the designer's
    /// tooltip text in place; the checkbox is enabled only when cashouts exist.
    /// </summary>
    private void SetCashoutsText()
    {
      cashoutsPictureEdit.Enabled = true;

      if (CollectionUtils.IsEmpty(bean.OpenCashouts))
      {
        return;
      }

      int count = 0;
      StringBuilder builder = new StringBuilder();
      // Each currency adds one tooltip line, while the caption shows the counts summed over all
      // currencies.
      foreach (BLOpenCashoutInfo cashout in bean.OpenCashouts)
      {
        count += cashout.Count;
        builder.AppendLine(String.Format(bean.FormatProvider, Properties.Resources.CURRENCY_X_OPENED_CASHOUTS_TOTALING_Y, cashout.CurrencyCode, cashout.Count, cashout.Amount));
      }

      cashoutsPictureEdit.ToolTip = builder.ToString();

      string colorString = String.Format("<b>{0}</b>", count);
      cancelActiveCashoutsCheckEdit.Text = String.Format(Properties.Resources.CANCEL_X_OPENED_CASHOUTS, colorString);
      cancelActiveCashoutsCheckEdit.Enabled = true;
    }

    /// <summary>
    /// As with cashouts, the icon is enabled unconditionally, and the checkbox and tooltip change
    /// only when the count is non-zero.
    /// </summary>
    private void SetLockedBonusesText()
    {
      lockedBonusesPictureEdit.Enabled = true;

      if (bean.LockedBonusesCount == 0)
      {
        return;
      }

      string colorString = String.Format("<b>{0}</b>", bean.LockedBonusesCount);
      cancelLockedBonusesCheckEdit.Text = String.Format(Properties.Resources.CANCEL_X_LOCKED_BONUSES, colorString);
      cancelLockedBonusesCheckEdit.Enabled = true;
      lockedBonusesPictureEdit.ToolTip = bean.LockedBonusesInfo;
    }

    /// <summary>
    /// Without a referrer login the link label stays hidden, so the referrer panel can never be
    /// opened.
    /// </summary>
    private void SetReferrerText()
    {
      if (String.IsNullOrEmpty(bean.ReferrerLogin))
      {
        return;
      }

      string colorString = String.Format("<href>{0}</href>", Properties.Resources.ACTIONS);
      referredActionsLabelControl.Text = String.Format(bean.FormatProvider, Properties.Resources.REFERRED_TO_REFERRER_REVENUE_X, bean.ReferrerLogin, bean.Revenue, colorString);
      revenueAdjustmentLabelControl.Text = bean.CurrencyCode + " " + Properties.Resources.MUST_BE_NAGETIVE;
      cancelRelationshipsCheckEdit.Text = String.Format(Properties.Resources.CANCEL_REFERRER_RELATIONSHIPS, bean.ReferrerType);
      referrerNotificationCheckEdit.Text = String.Format(Properties.Resources.SEND_REFERRER_NOTIFICATION, bean.ReferrerType);

      referredActionsLabelControl.Visible = true;
    }

    /// <summary>
    /// On a failed load the template combo stays empty.
    /// </summary>
    void OnEmailTemplatesLoaded(bool isLoaded)
    {
      this.Invoke(new MethodInvoker(() =>
      {
        if (isLoaded)
        {
          ComboHelper.AddComboDictionaryItems(bean.EmailTemplates, referrerNotificationTemplateComboBoxEdit);
        }
      }));
    }

    /// <summary>
    /// Rebuilds the date from today's midnight plus the current hour and minute, dropping seconds,
    /// then adds the count plus one unit. At 10:20:45, 5 minutes gives 10:26 and 2 hours gives
    /// 13:00; 3 days on any day gives midnight four days later. Any other combo text leaves today's
    /// midnight.
    /// </summary>
    private void UpdateReactivationDateTime()
    {
      DateTime now = TimeZoneManager.Instance.GetLocalNow();
      reactivationDate = new DateTime(now.Year, now.Month, now.Day);
      int count = Convert.ToInt32(countPeriodSpinEdit.Value);
      switch (dateRangeComboBoxEdit.Text)
      {
        case "minutes":
          reactivationDate = reactivationDate.AddHours(now.Hour).AddMinutes(now.Minute + count + 1);
          break;
        case "hours":
          reactivationDate = reactivationDate.AddHours(now.Hour + count + 1);
          break;
        case "days":
          reactivationDate = reactivationDate.AddDays(count + 1);
          break;
      }

      
      untilDateLabelControl.Text = String.Format("(until {0})", PrepareDateString(reactivationDate)) + " (" + TimeZoneManager.Instance.OffsetString + ")";
      untilDateLabelControl.Update();
    }

    /// <summary>
    /// The year is omitted when the date falls in the current local year.
    /// </summary>
    private static string PrepareDateString(DateTime date)
    {
      return String.Format(date.Year == TimeZoneManager.Instance.GetLocalNow().Year ? "{0:dd MMM, HH:mm}" : "{0:dd MMM yyyy, HH:mm}", date);
    }

    /// <summary>
    /// Active players show only the status; otherwise the status has "until" and a date added, or
    /// "permanently" when there is no reactivation date.
    /// </summary>
    private string GetCurrectPlayerStatus()
    {
      if (bean.IsPlayerActive)
      {
        return bean.PlayerStatus;
      }
      else if (bean.ReactivationDate.HasValue)
      {
        return bean.PlayerStatus + " until " + PrepareDateString(bean.ReactivationDate.Value);
      }

      return bean.PlayerStatus + " permanently";
    }

    /// <summary>
    /// The grid is never shown for a multi-player unlock; that case only sets
    /// RemoveAllBlackListRecords on click.
    /// </summary>
    private void blackListCheckEdit_CheckStateChanged(object sender, EventArgs e)
    {
      if (!bean.IsSinglePlayer && bean.IsUnlockAction)
      {
        return;
      }

      if (blackListCheckEdit.CheckState == CheckState.Indeterminate)
      {
        return;
      }

      // After the first definite state the checkbox can no longer return to the grayed state.
      blackListCheckEdit.Properties.AllowGrayed = false;

      bool checkState = blackListCheckEdit.Checked;

      // Skipping when the state already matches the grid's visibility avoids redundant relayouts.
      if (checkState == blackListGridControl.Visible)
      {
        return;
      }

      try
      {
        BeginUpdate();

        if (checkState)
        {
          blackListGridControl.Visible = true;
          tableLayoutPanel.Dock = DockStyle.Fill;
          blackListGridView.SelectAll();
        }
        else
        {
          // The grid is hidden before ClearSelection, so the SelectionChanged handler sees it
          // invisible and does not uncheck the box again.
          blackListGridControl.Visible = false;
          tableLayoutPanel.Dock = DockStyle.None;
          blackListGridView.ClearSelection();
        }
      }
      finally
      {
        EndUpdate();
      }

      // The form becomes resizable only while the grid is shown, since the table then docks to
      // fill it.
      FormBorderStyle = checkState ? System.Windows.Forms.FormBorderStyle.Sizable : System.Windows.Forms.FormBorderStyle.FixedSingle;
    }

    /// <summary>
    /// Deselecting every black list type in the shown grid turns the black list off, which also
    /// hides the grid.
    /// </summary>
    private void blackListGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
      if (blackListGridControl.Visible && blackListGridView.SelectedRowsCount == 0)
      {
        blackListCheckEdit.Checked = false;
      }
    }

    private void blackListGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
      if (bean.IsUnlockAction)
      {
        return;
      }

      // Only the row-selection checkbox cells carry a CheckEditViewInfo; other cells are left as
      // drawn.
      CheckEditViewInfo info = ((GridCellInfo)e.Cell).ViewInfo as CheckEditViewInfo;
      if (info == null)
      {
        return;
      }

      BLBlackListRecordType record = blackListGridView.GetRow(e.RowHandle) as BLBlackListRecordType;
      // Records already in the black list get a disabled-looking checkbox for lock and restrict;
      // actionButton_Click skips them too.
      info.CheckInfo.State = record.InBlackList ? ObjectState.Disabled : ObjectState.Normal;
    }

    /// <summary>
    /// Each click on the link toggles the referrer options and the heading above them together.
    /// </summary>
    private void referredActionsLabelControl_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
    {
      try
      {
        BeginUpdate();

        bool visibility = !referrerFlowLayoutPanel.Visible;
        referrerFlowLayoutPanel.Visible = visibility;
        affiliateLabelControl.Visible = visibility;
      }
      finally
      {
        EndUpdate();
      }
    }

    /// <summary>
    /// The notification row follows revenue adjustment, while its template combo also needs the
    /// notification checkbox.
    /// </summary>
    private void revenueAdjustmentCheckEdit_CheckedChanged(object sender, EventArgs e)
    {
      bool isEnabled = revenueAdjustmentCheckEdit.Checked;
      revenueAdjustmentTextEdit.Enabled = isEnabled;
      revenueAdjustmentLabelControl.Enabled = isEnabled;
      referrerNotificationFlowLayoutPanel.Enabled = isEnabled;
    }

    private void referrerNotificationCheckEdit_CheckedChanged(object sender, EventArgs e)
    {
      referrerNotificationTemplateComboBoxEdit.Enabled = referrerNotificationCheckEdit.Checked;
    }

    /// <summary>
    /// Validates the revenue rule first. The button stays disabled until OnSaved reports a failure,
    /// so a single click cannot start a second Save.
    /// </summary>
    private void actionButton_Click(object sender, EventArgs e)
    {
      if (!dxValidationProvider.Validate())
      {
        return;
      }

      actionButton.Enabled = false; // Temporary stop for huge selections of players

      if (ReactivationPeriodChecked)
      {
        bean.ReactivationDate = reactivationDate;
      }
      else
      {
        bean.ReactivationDate = null;
      }

      bean.SendPlayerNotification = sendPlayerNotificationCheckEdit.Checked;
      bean.CancelActiveCashouts = cancelActiveCashoutsCheckEdit.Checked;
      bean.CancelLockedBonuses = cancelLockedBonusesCheckEdit.Checked;
      bean.CancelAffiliateRelationships = cancelRelationshipsCheckEdit.Checked;

      // The adjusted amount keeps the bean's current wallet; without adjustment the revenue
      // becomes zero and no template is sent.
      if (revenueAdjustmentCheckEdit.Checked)
      {
        bean.Revenue = new Money((decimal)revenueAdjustmentTextEdit.EditValue, bean.Revenue.Wallet);

        BLBaseGUID emailKey = ComboHelper.GetSelectedKey<BLBaseGUID>(referrerNotificationTemplateComboBoxEdit);
        if (referrerNotificationCheckEdit.Checked && emailKey != null)
        {
          bean.SelectedEmailTemplate = emailKey;
        }
      }
      else
      {
        bean.Revenue = Money.ZERO;
        bean.SelectedEmailTemplate = null;
      }

      bean.Comment = commentMemoEdit.Text;
      // Removing all records applies only to several players; a single player's changes go through
      // BlackListTypes.
      bean.RemoveAllBlackListRecords = blackListCheckEdit.Checked && !bean.IsSinglePlayer;
      bean.BlackListTypes = new Collection<BLBaseGUID>();
      // Group rows are skipped through IsDataRow, and records already listed are skipped except on
      // unlock.
      foreach (int rowHandle in blackListGridView.GetSelectedRows())
      {
        if (!blackListGridView.IsDataRow(rowHandle))
        {
          continue;
        }

        BLBlackListRecordType record = blackListGridView.GetRow(rowHandle) as BLBlackListRecordType;
        if (record.InBlackList && !bean.IsUnlockAction)
        {
          continue;
        }

        bean.BlackListTypes.Add((BLBaseGUID)record.Type.Selected);
      }

      bean.Save();
    }

    /// <summary>
    /// A failed save re-enables the button so the operator can retry; success closes the form.
    /// </summary>
    void OnSaved(bool completed)
    {
      this.Invoke(new MethodInvoker(() =>
        {
          if (completed)
          {
            Close();
          }
          else
          {
            actionButton.Enabled = true;
          }
        }));
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void dateRangeComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateReactivationDateTime();
    }

    private void countPeriodSpinEdit_EditValueChanging(object sender, EventArgs e)
    {
      UpdateReactivationDateTime();
    }

    /// <summary>
    /// Count and unit are editable only while "For" is selected.
    /// </summary>
    private void periodRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
    {
      var isEnable = ReactivationPeriodChecked;
      countPeriodSpinEdit.Enabled = isEnable;
      dateRangeComboBoxEdit.Enabled = isEnable;
    }

    private bool ReactivationPeriodChecked
    {
      // Index 1 is the "For" item, as added in the designer.
      get { return periodRadioGroup.SelectedIndex == 1; }
    }

    private void timer_Tick(object sender, EventArgs e)
    {
      UpdateReactivationDateTime();
    }

    private void ChangePlayerStatusForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // A new delegate with the same target and method compares equal, so this removes the
      // subscription made in the constructor.
      TimeZoneManager.Instance.OnTimeOffsetChanged -= new EventHandler(OnTimeOffsetChanged);
    }
    #endregion
  }
}
