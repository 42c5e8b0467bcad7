/*
 * Edits one BLPromotionSchedule. Init splits the schedule's start and end into separate date and
 * time editors and fills the tree list with one row per activity period. Save joins each date and
 * time back together and rewrites the periods from the rows. Init must run before Save, because
 * both use the schedule stored by Init. Rows are added or changed through ActivityPeriodForm,
 * which calls back with a delegate when it saves. End date and time validation uses the provider
 * passed to SetValidationProvider, which edit_Validated also relies on.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Schedule
{
    internal partial class PromotionScheduleControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set by Init; Save writes into this same object rather than returning a new one.
        /// </summary>
        private BLPromotionSchedule promotionSchedule;
        /// <summary>
        /// Plain editor used for the Delete cell when only one row is left, so the last activity
        /// period shows no Delete link.
        /// </summary>
        private readonly RepositoryItem repositoryItem;

        /// <summary>
        /// Kept so the check-box handler can clear end-date errors and edit_Validated can rerun the
        /// rules; it is null until SetValidationProvider is called.
        /// </summary>
        private DXValidationProvider validationProvider;

        private const string END_DATE_ERROR = "End date must be greater than or equal to Start date";
        private const string END_TIME_ERROR = "End time must be greater than Start time";

        public PromotionScheduleControl()
        {
            InitializeComponent();
            this.repositoryItem = new RepositoryItem();
            this.scheduleLabelControl.Font = new Font(this.scheduleLabelControl.Font, FontStyle.Bold);
            this.activityPeriodLabelControl.Font = new Font(this.activityPeriodLabelControl.Font, FontStyle.Bold);
            // The designer starts the box checked, so this change raises CheckedChanged and
            // disables the end-date panel; at this point no provider is set, so no errors are
            // cleared.
            this.EndDateChecked = false;
        }

        public void SetValidationProvider(DXValidationProvider validationProvider)
        {
            this.validationProvider = validationProvider;
            // The end date needs a value and must not be earlier than the start date;
            // ChainValidationRule combines both rules.
            validationProvider.SetValidationRule(this.endDateEdit,
                new UIComponents.BaseUIC.ValidationRules.ChainValidationRule(
                    new UIComponents.BaseUIC.ValidationRules.RequiredValidationRule(),
                    new EndDateValidationRule(this.startDateEdit)));
            // The rule holds the editors rather than their values, so each validation reads the
            // current start date, end date and start time.
            validationProvider.SetValidationRule(this.endTimeEdit, 
                new EndTimeValidationRule(this.startDateEdit, 
                                        this.endDateEdit, 
                                        this.startTimeEdit));
        }

       private DateTime StartDate 
        { 
            get => this.startDateEdit.DateTime; 
            set => this.startDateEdit.DateTime = value; 
        }

        private DateTime StartTime
        {
            get => this.startTimeEdit.Time;
            set => this.startTimeEdit.Time = value;
        }

        private DateTime EndDate
        {
            get => this.endDateEdit.DateTime;
            set => this.endDateEdit.DateTime = value;
        }

        private DateTime EndTime
        {
            get => this.endTimeEdit.Time;
            set => this.endTimeEdit.Time = value;
        }

        private bool EndDateChecked 
        { 
            get => this.endDateCheckEdit.Checked; 
            set => this.endDateCheckEdit.Checked = value; 
        }

        /// <summary>
        /// Serves both Init and the Save callback of the Create form; the Edit and Delete cells
        /// show fixed link text.
        /// </summary>
        private void AddActivityPeriod(BLPromotionActivityPeriod activityPeriod)
        {
            PromotionActivityPeriodDescription description = new PromotionActivityPeriodDescription(activityPeriod);
            this.treeList.AppendNode(new object[] { description, "Edit", "Delete" }, null);
        }

        private PromotionActivityPeriodDescription GetPromotionActivityPeriod(TreeListNode treeListNode)
        {
            // The cast holds because rows get their first cell only from AddActivityPeriod or
            // UpdateActivityPeriod.
            return (PromotionActivityPeriodDescription)treeListNode[this.descriptionTreeListColumn];
        }

        private void SetMinValue(DateTime dateTime)
        {
            // Both date editors share one lower bound.
            this.startDateEdit.Properties.MinValue = this.endDateEdit.Properties.MinValue = dateTime;
        }

        public void Init(BLPromotionSchedule promotionSchedule)
        {
            this.promotionSchedule = promotionSchedule;
            var now = TimeZoneManager.Instance.GetUtcNow();

            if (promotionSchedule.StartDate != null)
            {
                DateTime startDate = (DateTime)promotionSchedule.StartDate;
                // A start already in the past lowers the bound to itself so it stays valid, e.g. a
                // start two days ago gives that start; a future start gives now.
                this.SetMinValue(startDate < now ? startDate : now);
                // The date editor gets the day only and the time editor gets the full value; Save
                // keeps only its time of day.
                this.StartDate = ((DateTime)promotionSchedule.StartDate).Date;
                this.StartTime = (DateTime)promotionSchedule.StartDate;
            }
            else
            {
                this.SetMinValue(now);
                // The time editor keeps its designer value of midnight, so Save stores today's
                // date at 00:00 unless the user changes the time.
                this.StartDate = now;
            }

            if (promotionSchedule.EndDate != null)
            {
                this.EndDate = ((DateTime)promotionSchedule.EndDate).Date;
                this.EndTime = (DateTime)promotionSchedule.EndDate;
                this.EndDateChecked = true;
            }
            else
            {
                // Through CheckedChanged this disables the end panel, and both end rules then
                // accept whatever it holds.
                this.EndDateChecked = false;
            }

            // Initialize promotion activity period
            if (promotionSchedule.ActivityPeriods.IsEmpty())
            {
                // Default row covering every weekday for the whole day, from zero to END_OF_DAY.
                BLPromotionActivityPeriod promotionActivityPeriod = new BLPromotionActivityPeriod
                {
                    WeekDays = DateTimeConstants.WeekDays.Keys.ToList(),
                    StartTime = TimeSpan.Zero,
                    EndTime = DateTimeConstants.END_OF_DAY
                };
                this.AddActivityPeriod(promotionActivityPeriod);
            }
            else
            {
                foreach (BLPromotionActivityPeriod activityPeriod in promotionSchedule.ActivityPeriods)
                {
                    this.AddActivityPeriod(activityPeriod);
                }
            }
        }

        public void Save()
        {
            // E.g. a start date of the 5th and a start time of 14:30 combine into 14:30 on the
            // 5th; the time editor's own date part is ignored.
            this.promotionSchedule.StartDate = this.StartDate.Date + this.StartTime.TimeOfDay;
            if (EndDateChecked)
            {
                this.promotionSchedule.EndDate = this.EndDate.Date + this.EndTime.TimeOfDay;
            }
            else
            {
                this.promotionSchedule.EndDate = null;
            }

            // While the panel is hidden, the schedule keeps its existing ActivityPeriods
            // untouched; otherwise they are replaced by the rows in tree order.
            if (this.promotionActivityPanelControl.Visible)
            {
                this.promotionSchedule.ActivityPeriods.Clear();
                // Save promotion activity period
                foreach (TreeListNode treeListNode in this.treeList.Nodes)
                {
                    PromotionActivityPeriodDescription description = this.GetPromotionActivityPeriod(treeListNode);
                    this.promotionSchedule.ActivityPeriods.Add(description.PromotionActivityPeriod);
                }
            }
        }

        public void ShowPromotionActivity(bool show)
        {
            this.promotionActivityPanelControl.Visible = show;
        }

        public int PromotionActivityPanelHeight => this.promotionActivityPanelControl.Height;

        private void ShowForm(BLPromotionActivityPeriod promotionActivityPeriod, Action<BLPromotionActivityPeriod> save, OperationType operationType)
        {
            // Shown modeless with this control as owner; nothing is read back here, and any result
            // arrives only through the save delegate.
            ActivityPeriodForm activityPeriodForm = new ActivityPeriodForm(promotionActivityPeriod, operationType)
            {
                Save = save
            };
            activityPeriodForm.Show(this);
        }

        private void UpdateActivityPeriod(TreeListNode treeListNode, BLPromotionActivityPeriod promotionActivityPeriod)
        {
            PromotionActivityPeriodDescription description = new PromotionActivityPeriodDescription(promotionActivityPeriod);
            // This replaces the description in the row whose Edit link opened the form.
            treeListNode[this.descriptionTreeListColumn] = description;
        }

        private sealed class EndDateValidationRule : CompareAgainstControlValidationRule
        {
            public EndDateValidationRule(DevExpress.XtraEditors.DateEdit startDateEdit)
            {
                // GreaterOrEqual lets the end be on the same day as the start; times on that day
                // are checked by EndTimeValidationRule.
                this.CompareControlOperator = CompareControlOperator.GreaterOrEqual;
                this.Control = startDateEdit;
                this.ErrorText = END_DATE_ERROR;
            }

            public override bool Validate(Control control, object value)
            {
                // If end date checked and it is disabled the value will be invalid, in that case the value will be considered valid
                return !control.Enabled || base.Validate(control, value);
            }
        }

        private sealed class EndTimeValidationRule : ValidationRule
        {
            private readonly DevExpress.XtraEditors.DateEdit startDateEdit;
            private readonly DevExpress.XtraEditors.DateEdit endDateEdit;
            private readonly DevExpress.XtraEditors.TimeEdit startTimeEdit;

            public EndTimeValidationRule(DevExpress.XtraEditors.DateEdit startDateEdit,
                                         DevExpress.XtraEditors.DateEdit endDateEdit,
                                         DevExpress.XtraEditors.TimeEdit startTimeEdit)
            {
                this.startDateEdit = startDateEdit;
                this.endDateEdit = endDateEdit;
                this.startTimeEdit = startTimeEdit;
                this.ErrorText = END_TIME_ERROR;
            }

            public override bool Validate(Control control, object value)
            {
                DateTime endTime = (DateTime)value;
                // A disabled end time is accepted as is, as for the end date.
                // On different days the times are not compared; which day comes first is checked
                // by EndDateValidationRule. On the same day the end must be strictly later: a
                // 10:00 start with a 10:00 end fails.
                if (!control.Enabled || this.startDateEdit.DateTime.Date != this.endDateEdit.DateTime.Date)
                {
                    return true;
                }
                return this.startTimeEdit.Time.TimeOfDay < endTime.TimeOfDay;
            }
        }

        private void endDateCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the panel also disables the editors inside it, which makes both rules skip
            // them; errors are cleared so stale marks do not stay on the editors.
            this.endDatePanelControl.Enabled = this.endDateCheckEdit.Checked;
            if (validationProvider != null)
            {
                this.validationProvider.RemoveControlError(this.endDateEdit);
                this.validationProvider.RemoveControlError(this.endTimeEdit);
            }
        }

        private void addActivityPeriodHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Marking the event handled suppresses the editor's default link processing, so only
            // the form opens.
            e.Handled = true;
            this.ShowForm(new BLPromotionActivityPeriod(), this.AddActivityPeriod, OperationType.Create);
        }

        private void editRepositoryItemHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            e.Handled = true;
            // Relies on the clicked row being focused. The node is captured in the lambda, so a
            // later focus change does not redirect the save to another row.
            var treeListNode = this.treeList.FocusedNode;
            PromotionActivityPeriodDescription description = this.GetPromotionActivityPeriod(treeListNode);
            this.ShowForm(description.PromotionActivityPeriod, p => this.UpdateActivityPeriod(treeListNode, p), OperationType.Edit);
        }

        private void deleteRepositoryItemHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            e.Handled = true;
            // Delete is offered only while more than one row exists, so at least one activity
            // period always remains.
            this.treeList.DeleteNode(this.treeList.FocusedNode);
        }

        private void treeList_CustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column != this.deleteTreeListColumn)
            {
                return;
            }
            // Chosen per cell: with two rows both show Delete; after one is deleted, the remaining
            // row gets the plain editor.
            e.RepositoryItem = this.treeList.Nodes.Count > 1 ? this.deleteRepositoryItemHyperLinkEdit : repositoryItem;
        }

        private void edit_Validated(object sender, EventArgs e)
        {
            // Only the end editors are wired to this handler, so editing a start value does not
            // rerun the end rules by itself.
            this.validationProvider.Validate((Control)sender);
        }
    }
}
