/*
 * Shows a one-line task journal. A label holds the run and fault counts, and a DevExpress popup
 * edit paints the newest task and drops down a TaskJournalPopupControl with the full list. Each
 * public method changes the list while holding a lock on tasksList, then calls RefreshUi to reread
 * the last item and the counts. Cancel and delete requests from the list's own UI come back as
 * events: cancel is passed on as OnCancelRecord, and deletions are carried out here. The edit and
 * the list share one ImageCollection, so an icon index means the same image in both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TaskJournal
{
    using System.ComponentModel;
    using System.Drawing;
    using Com.Torsatra.ServiceManager.UIComponents.Properties;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    public class TaskJournalCtrl : XtraUserControl
    {
        private TaskJournalPopupContainerEdit popupContainerEdit;
        private IContainer components;
        private ImageCollection imageCollection;
        private TaskJournalPopupControl tasksList;
        private LabelControl label;

        /// <summary>
        /// Designer-style setup. The three images go in at indexes 0, 1 and 2 in this order.
        /// OnPaint of TaskJournalPopupContainerEdit picks the icon by (int)item.IconId, so
        /// reordering them changes which icon a task shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TaskJournalCtrl));
            this.popupContainerEdit = new TaskJournalPopupContainerEdit();
            this.label = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection = new ImageCollection(this.components);
            ((ISupportInitialize)(this.popupContainerEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.imageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // popupContainerEdit
            // 
            this.popupContainerEdit.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.popupContainerEdit.EditValue = "";
            this.popupContainerEdit.Location = new Point(150, 0);
            this.popupContainerEdit.Name = "popupContainerEdit";
            this.popupContainerEdit.Properties.BorderStyle = BorderStyles.Simple;
            this.popupContainerEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.popupContainerEdit.Properties.PopupBorderStyle = PopupBorderStyles.Flat;
            this.popupContainerEdit.Properties.PopupSizeable = false;
            this.popupContainerEdit.Properties.ShowPopupCloseButton = false;
            this.popupContainerEdit.Size = new Size(522, 20);
            this.popupContainerEdit.TabIndex = 1;
            this.popupContainerEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEdit_QueryPopUp);
            // 
            // label
            // 
            this.label.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.label.Appearance.Options.UseBackColor = true;
            this.label.Appearance.Options.UseTextOptions = true;
            this.label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.label.Location = new Point(4, 3);
            this.label.Name = "label";
            this.label.Size = new Size(51, 13);
            this.label.TabIndex = 0;
            this.label.Text = "Task panel";
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.InsertImage(Properties.Resources.TaskManagerExecuted, "TaskManagerExecuted", typeof(Properties.Resources), 0);
            this.imageCollection.Images.SetKeyName(0, "TaskManagerExecuted");
            this.imageCollection.InsertImage(Properties.Resources.TaskManagerError, "TaskManagerError", typeof(Properties.Resources), 1);
            this.imageCollection.Images.SetKeyName(1, "TaskManagerError");
            this.imageCollection.InsertImage(Properties.Resources.TaskManagerOk, "TaskManagerOk", typeof(Properties.Resources), 2);
            this.imageCollection.Images.SetKeyName(2, "TaskManagerOk");
            // 
            // TaskJournalCtrl
            // 
            this.Controls.Add(this.popupContainerEdit);
            this.Controls.Add(this.label);
            this.Name = "TaskJournalCtrl";
            this.Size = new Size(672, 20);
            ((ISupportInitialize)(this.popupContainerEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.imageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Has no arguments; the current selection can be read with GetSelectedRecord.
        /// </summary>
        public event Action OnCancelRecord;

        /// <summary>
        /// InitializeComponent must run first, because InitTreeList reads popupContainerEdit.Width
        /// and sets its PopupControl. The images are handed out before the first RefreshUi so a
        /// painted item can find its icon.
        /// </summary>
        public TaskJournalCtrl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                InitTreeList();
            }
            popupContainerEdit.SetImageCollection(imageCollection);
            tasksList.SetImageCollection(imageCollection);

            tasksList.OnCancelRecord += tasksList_OnCancelRecord;
            tasksList.OnDeleteRecord += tasksList_OnDeleteRecord;
            tasksList.OnDeleteAllFinished += tasksList_OnDeleteAllFinished;

            RefreshUi();

            this.SetMouseDownEvent();
        }

        private void tasksList_OnCancelRecord()
        {
            OnCancelRecord?.Invoke();
        }


        /// <summary>
        /// Removes the selected record through DeleteError and repaints only when that call returns
        /// true; with no selection it does nothing.
        /// </summary>
        private void tasksList_OnDeleteRecord()
        {
            lock (tasksList)
            {
                BLBaseGUID selectedFinishedRecord = GetSelectedRecord();

                if (selectedFinishedRecord == null)
                {
                    // no record was selected
                    return;
                }

                if (tasksList.DeleteError(selectedFinishedRecord))
                {
                    RefreshUi();
                }
            }
        }
        private void tasksList_OnDeleteAllFinished()
        {
            lock (tasksList)
            {
                tasksList.DeleteAllFinished();
                RefreshUi();
            }
        }

        /// <summary>
        /// The drop-down starts as wide as the edit and 300 pixels high. With CloseOnLostFocus off,
        /// it stays open when focus moves away.
        /// </summary>
        private void InitTreeList()
        {
            tasksList = new TaskJournalPopupControl();

            SuspendLayout();

            tasksList.Dock = DockStyle.Fill;

            var popup = new PopupContainerControl();
            popupContainerEdit.Properties.PopupControl = popup;
            popup.PopupContainerProperties.CloseOnLostFocus = false;
            popup.Height = 300;
            popup.Width = popupContainerEdit.Width;
            popup.Controls.Add(tasksList);

            ResumeLayout(false);
        }

        public void AddRecord(BLBaseGUID callId, string server, string method)
        {
            lock (tasksList)
            {
                tasksList.AddRecord(callId, server, method);
                RefreshUi();
            }
        }

        public void AddError(BLBaseGUID callId, string server, string method, string errorText, IReadOnlyList<Exception> errors)
        {
            lock (tasksList)
            {
                tasksList.UpdateRecordByError(callId, server, method, errorText, errors);
                RefreshUi();
            }
        }

        public BLBaseGUID GetSelectedRecord()
        {
            return tasksList.GetSelectedKey();
        }

        /// <summary>
        /// CancelTask, CompleteTask and AddSecond repaint only when the list call returns true.
        /// </summary>
        public void CancelTask(BLBaseGUID callId)
        {
            lock (tasksList)
            {
                if (tasksList.CancelTask(callId))
                {
                    RefreshUi();
                }
            }
        }

        public void CompleteTask(BLBaseGUID callId)
        {
            lock (tasksList)
            {
                if (tasksList.CompleteTask(callId))
                {
                    RefreshUi();
                }
            }
        }

        public void AddSecond()
        {
            lock (tasksList)
            {
                if (!tasksList.AddSecond())
                    return;

                RefreshUi();
            }
        }

        /// <summary>
        /// The drop-down width is copied from the edit again before each opening, because the edit
        /// is anchored left and right and may have been resized.
        /// </summary>
        void popupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
        {
            popupContainerEdit.Properties.PopupControl.Width = popupContainerEdit.Width;
        }

        /// <summary>
        /// Pushes the newest item to the edit and rewrites the label; for example, RunCount 3 and
        /// ErrorCount 1 give "Execution tasks: 3, faults: 1".
        /// </summary>
        private void RefreshUi()
        {
            popupContainerEdit.SetItem(tasksList.GetLastItem());
            popupContainerEdit.Refresh();

            var stats = tasksList.GetStats();

            label.Text = string.Format("Execution tasks: {0}, faults: {1}", stats.RunCount, stats.ErrorCount);
        }
    }

    /// <summary>
    /// Popup edit that draws one TaskItem itself, as an icon followed by a colored line; with no
    /// item it shows empty text and only the base control.
    /// </summary>
    class TaskJournalPopupContainerEdit : PopupContainerEdit
    {
        private TaskItem item;
        private ImageCollection imageCollection;

        public override string Text
        {
            get
            {
                if (item == null)
                    return String.Empty;
                // For an item in state Error with method "Load" this yields "Fault;Load".
                return String.Join(";", new[] { TaskStatesHelper.GetStateText(item.Status), item.Method });
            }
        }

        public void SetItem(TaskItem value)
        {
            this.item = value;
            this.Refresh();
        }

        public void SetImageCollection(ImageCollection imageCollection)
        {
            this.imageCollection = imageCollection;
        }

        /// <summary>
        /// The icon goes at (2, 2) and the text starts at x = 26 to clear it; outside design mode,
        /// SetImageCollection must be called before an item is painted. Only Error and Complete
        /// items get a detail line, built from state, date, elapsed time, server, method and error
        /// text; other states draw an empty string.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (!this.IsDesignMode && item != null)
            {
                var ico = imageCollection.Images[(int)item.IconId];
                e.Graphics.DrawImage(ico, 2, 2);
            }

            if (item == null)
                return;

            var brush = TaskStatesHelper.GetStateColor(item.Status);
            var time = string.Empty;

            // ReSharper disable once SwitchStatementMissingSomeCases
            switch (item.Status)
            {
                case TaskStates.Error:
                case TaskStates.Complete:
                    time = string.Join(
                             " ",
                             TaskStatesHelper.GetStateText(item.Status),
                             Resources.TJ_DATE,
                             item.Time.ToString(),
                             Resources.TJ_ELAPSED_TIME,
                             item.ElapsedTime.ToLongTimeString(),
                             Resources.TJ_SERVER,
                             item.Server,
                             Resources.TJ_METHOD,
                             item.Method,
                             " ",
                             item.ErrorText);
                    break;
            }

            var size = new SizeF(0, 0);
            e.Graphics.DrawString(time, (Font)Font.Clone(), brush, 26.0f + size.Width, 4.0f);
        }
    }
}
