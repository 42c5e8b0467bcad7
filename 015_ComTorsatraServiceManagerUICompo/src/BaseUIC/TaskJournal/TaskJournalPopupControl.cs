/*
 * Shows server-call tasks as a flat DevExpress TreeList, one top-level node per TaskItem kept in
 * the node's Tag, and keeps a right-click menu matched to the focused task's state. Callers add or
 * fail records, move tasks from in progress to canceling or complete, and tick elapsed time with
 * AddSecond. They also delete errored or finished nodes. Lookups scan the top-level nodes by key,
 * optionally filtered by state. The cancel and delete menu items only raise events, leaving the
 * caller to read GetSelectedKey and call back into this control. SetImageCollection must run
 * before any record is shown, because status icons are read from that collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.Properties;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TaskJournal
{
    public class TaskJournalPopupControl : XtraUserControl
    {
        private ImageCollection imageCollection;
        private TreeList tasksList;
        private TreeListColumn colIcon;
        private RepositoryItemPictureEdit repositoryItemPictureEdit;
        private TreeListColumn colTime;
        private TreeListColumn colElapsedTime;
        private TreeListColumn colState;
        private TreeListColumn colName;
        private TreeListColumn colErrorText;
        private TreeListColumn colServer;
        private TreeListColumn colKeyField;
        private PopupMenu barMenu;
        private BarButtonItem barButtonCancel;
        private BarButtonItem barButtonShowError;
        private BarButtonItem barButtonSend;
        private BarButtonItem barButtonDeleteError;
        private BarButtonItem barButtonDeleteAll;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private IContainer components;

        /// <summary>
        /// Counts returned by GetStats; tasks in the Canceling or Complete state are counted in
        /// neither field.
        /// </summary>
        public struct TaskStats
        {
            public int RunCount { get; set; }
            public int ErrorCount { get; set; }
        }


        /// <summary>
        /// These events carry no arguments; a subscriber finds the target task through
        /// GetSelectedKey.
        /// </summary>
        public event Action OnDeleteRecord;
        public event Action OnCancelRecord;
        public event Action OnDeleteAllFinished;

        public TaskJournalPopupControl()
        {
            InitializeComponent();
        }

        public void SetImageCollection(ImageCollection imageCollection)
        {
            this.imageCollection = imageCollection;
        }

        /// <summary>
        /// A new record starts in progress with the Executed icon and zero elapsed time, and
        /// becomes the selected, focused node.
        /// </summary>
        internal void AddRecord(BLBaseGUID callId, string server, string method)
        {
            var newItem = new TaskItem(callId, server, method, TaskStatusIcon.Executed, TaskStates.Inprogress);
            AddRecord(newItem);
        }

        /// <summary>
        /// If any node already has this key, whatever its state, it is switched to Error in place
        /// and keeps its Time and elapsed value. Otherwise a fresh error record is appended, so a
        /// failure reported without an earlier AddRecord still appears.
        /// </summary>
        internal void UpdateRecordByError(BLBaseGUID callId, string server, string method, string errorText, IReadOnlyList<Exception> errors)
        {
            var node = FindNodeByKey(callId);
            var errorIcon = TaskStatusIcon.Error;
            if (node != null)
            {
                var nodeItem = (TaskItem)node.Tag;
                nodeItem.IconId = errorIcon;
                nodeItem.Status = TaskStates.Error;
                nodeItem.ErrorText = errorText;
                nodeItem.Errors = errors;
                SetNodeData(node);

                colServer.BestFit();

            }
            else
            {
                var newItem = new TaskItem(callId, server, method, errorIcon, TaskStates.Error) { ErrorText = errorText, Errors = errors };
                AddRecord(newItem);
            }
        }

        /// <summary>
        /// Appends at the end of the top level with no data values; the Tag must be set first
        /// because SetNodeData reads every value from it.
        /// </summary>
        private void AddRecord(TaskItem item)
        {
            var newItem = tasksList.AppendNode(null, null);
            newItem.Tag = item;
            SetNodeData(newItem);

            colServer.BestFit();
        }

        /// <summary>
        /// Casts the enum to int and uses it as an index, so the collection needs an image at each
        /// TaskStatusIcon's integer value.
        /// </summary>
        private Image GetStatusIcon(TaskStatusIcon icon)
        {
            return imageCollection.Images[(int)icon];
        }

        /// <summary>
        /// Rewrites every column from the TaskItem, prefixing resource labels. It then makes the
        /// node the only selected and focused one, so each added or failed record becomes current
        /// and the menu follows its state.
        /// </summary>
        private void SetNodeData(TreeListNode node)
        {
            var nodeItem = (TaskItem)node.Tag;

            node.SetValue(colIcon, GetStatusIcon(nodeItem.IconId));
            node.SetValue(colName, Resources.TJ_METHOD + nodeItem.Method);
            node.SetValue(colState, TaskStatesHelper.GetStateText(nodeItem.Status));
            node.SetValue(colTime, Resources.TJ_DATE + nodeItem.Time.ToString());
            SetNodeElapsedTime(node);
            node.SetValue(colKeyField, nodeItem.Key);
            node.SetValue(colServer, Resources.TJ_SERVER + nodeItem.Server);

            // colErrorText is not visible, but its field name matches the list's PreviewFieldName,
            // so the text appears as a preview line under the row.
            if (nodeItem.Status == TaskStates.Error)
            {
                node.SetValue(colErrorText, nodeItem.ErrorText);
            }

            // Clearing first leaves exactly one selected node, which is the one GetSelectedKey
            // reads.
            tasksList.Selection.Clear();
            tasksList.Selection.Add(node);
            tasksList.FocusedNode = node;
            node.Selected = true;

            SetMenuState(nodeItem);

            tasksList.Refresh();
        }

        private void SetNodeElapsedTime(TreeListNode node)
        {
            var nodeItem = (TaskItem)node.Tag;
            // For example, after 75 ticks the counter holds 00:01:15, formatted by the current
            // culture's long time pattern.
            node.SetValue(colElapsedTime, Resources.TJ_ELAPSED_TIME + nodeItem.ElapsedTime.ToLongTimeString());
        }

        /// <summary>
        /// Advances every in-progress or canceling task by one second; completed and errored tasks
        /// keep their last value. The list is redrawn only when something changed. The result tells
        /// the caller whether any task is still running, and is false for an empty list.
        /// </summary>
        public bool AddSecond()
        {
            bool existsRunning = false;
            foreach (TreeListNode node in tasksList.Nodes)
            {
                var item = (TaskItem)node.Tag;
                if (item.Status == TaskStates.Inprogress || item.Status == TaskStates.Canceling)
                {
                    existsRunning = true;
                    item.IncreaseElapsedTime();
                    SetNodeElapsedTime(node);
                }
            }

            if (existsRunning)
            {
                tasksList.Refresh();
            }

            return existsRunning;
        }

        /// <summary>
        /// Returns null when nothing is selected; otherwise returns the key of the first selected
        /// node.
        /// </summary>
        public BLBaseGUID GetSelectedKey()
        {
            if (tasksList.Selection.Count == 0)
            {
                return null;
            }

            var node = tasksList.Selection.First();
            var item = (TaskItem)node.Tag;
            return item.Key;
        }

        /// <summary>
        /// Only an in-progress task can move to Canceling; any other state, or an unknown key,
        /// returns false. The icon is left as it is, elapsed time keeps ticking, and the menu then
        /// has every button disabled.
        /// </summary>
        public bool CancelTask(BLBaseGUID callId)
        {
            var node = FindNodeByKeyAndState(callId, TaskStates.Inprogress);
            if (node == null)
            {
                return false;
            }
            var nodeItem = (TaskItem)node.Tag;
            nodeItem.Status = TaskStates.Canceling;
            node.SetValue(colState, TaskStatesHelper.GetStateText(TaskStates.Canceling));
            SetMenuState(nodeItem);
            tasksList.Refresh();
            return true;
        }

        /// <summary>
        /// Only an in-progress task completes, so a task already canceling returns false here. It
        /// gets the Ok icon, and its elapsed time stops advancing because AddSecond skips Complete.
        /// </summary>
        public bool CompleteTask(BLBaseGUID callId)
        {
            var node = FindNodeByKeyAndState(callId, TaskStates.Inprogress);
            if (node == null)
            {
                return false;
            }
            var item = (TaskItem)node.Tag;
            item.IconId = TaskStatusIcon.Ok;
            item.Status = TaskStates.Complete;

            node.SetValue(colIcon, GetStatusIcon(item.IconId));
            node.SetValue(colState, TaskStatesHelper.GetStateText(item.Status));
            SetMenuState(item);
            tasksList.Refresh();
            return true;
        }

        /// <summary>
        /// Removes the node only when it is in the Error state, so running or completed tasks with
        /// the same key are untouched.
        /// </summary>
        public bool DeleteError(BLBaseGUID callId)
        {
            var node = FindNodeByKeyAndState(callId, TaskStates.Error);
            if (node != null)
            {
                tasksList.Nodes.Remove(node);
                tasksList.Refresh();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first node whose key matches, in any state. Static Equals treats two null
        /// keys as equal and otherwise defers to the key type's Equals.
        /// </summary>
        private TreeListNode FindNodeByKey(BLBaseGUID callId)
        {
            foreach (TreeListNode node in tasksList.Nodes)
            {
                var item = (TaskItem)node.Tag;
                if (Equals(item.Key, callId))
                {
                    return node;
                }
            }

            return null;
        }
        private TreeListNode FindNodeByKeyAndState(BLBaseGUID callId, TaskStates taskState)
        {
            return FindNodeByObjectAndStates(callId, new[] { taskState });
        }

        /// <summary>
        /// Only top-level nodes are scanned, which covers every record because AddRecord always
        /// appends with no parent.
        /// </summary>
        private TreeListNode FindNodeByObjectAndStates(BLBaseGUID callId, IReadOnlyList<TaskStates> taskStates)
        {
            foreach (TreeListNode node in tasksList.Nodes)
            {
                var item = (TaskItem)node.Tag;
                var state = item.Status;
                if (Equals(item.Key, callId) && taskStates.Contains(state))
                {
                    return node;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches are gathered first and removed afterwards, so the node collection is not
        /// modified while it is being enumerated. In-progress and canceling tasks stay in the list.
        /// </summary>
        public void DeleteAllFinished()
        {
            var nodesToRemove = new List<TreeListNode>();
            foreach (TreeListNode node in tasksList.Nodes)
            {
                var item = (TaskItem)node.Tag;

                if (item.Status == TaskStates.Complete || item.Status == TaskStates.Error)
                {
                    nodesToRemove.Add(node);
                }
            }

            foreach (var node in nodesToRemove)
            {
                tasksList.Nodes.Remove(node);
            }

            tasksList.Refresh();
        }

        /// <summary>
        /// The last top-level node is the most recently appended record; returns null when the list
        /// is empty.
        /// </summary>
        internal TaskItem GetLastItem()
        {
            if (tasksList.Nodes.Count > 0)
            {
                var node = tasksList.Nodes[tasksList.Nodes.Count - 1];
                if (node != null)
                {
                    return (TaskItem)node.Tag;
                }
            }

            return null;
        }

        public TaskStats GetStats()
        {
            var stats = new TaskStats();
            foreach (TreeListNode node in tasksList.Nodes)
            {
                var item = (TaskItem)node.Tag;
                if (item.Status == TaskStates.Inprogress)
                {
                    stats.RunCount++;
                }

                if (item.Status == TaskStates.Error)
                {
                    stats.ErrorCount++;
                }
            }

            return stats;
        }

        /// <summary>
        /// A focus change to no node, or to a node without a Tag, disables every menu item.
        /// </summary>
        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if ((e.Node != null) && (e.Node.Tag != null))
            {
                var nodeItem = (TaskItem)e.Node.Tag;
                SetMenuState(nodeItem);
            }
            else
            {
                SetMenuState(null);
            }
        }

        /// <summary>
        /// Every item is disabled first and then re-enabled by state. In progress allows only
        /// cancel, and Complete allows only delete finished. Error always allows delete error and
        /// delete finished, and allows show and send only when exceptions exist. Canceling and any
        /// other state leave everything disabled.
        /// </summary>
        private void SetMenuState(TaskItem item)
        {
            barButtonSend.Enabled = false;
            barButtonShowError.Enabled = false;
            barButtonDeleteError.Enabled = false;
            barButtonDeleteAll.Enabled = false;
            barButtonCancel.Enabled = false;
            if (item == null)
            {
                return;
            }

            switch (item.Status)
            {
                case TaskStates.Inprogress:
                    barButtonCancel.Enabled = true;
                    break;
                case TaskStates.Complete:
                    barButtonDeleteAll.Enabled = true;
                    break;
                case TaskStates.Error:
                    if (item.HasErrors)
                    {
                        barButtonSend.Enabled = true;
                        barButtonShowError.Enabled = true;
                    }

                    barButtonDeleteError.Enabled = true;
                    barButtonDeleteAll.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// A right-click on a row or its preview area moves focus and selection to that row, which
        /// also updates the menu through FocusedNodeChanged. The menu actions and GetSelectedKey
        /// then refer to the clicked row. Clicks are ignored unless the list is in its regular
        /// state.
        /// </summary>
        private void tasksList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && tasksList.State == TreeListState.Regular)
            {
                var treeListHitInfo = tasksList.CalcHitInfo(new Point(e.X, e.Y));
                if ((treeListHitInfo.HitInfoType == HitInfoType.Cell || treeListHitInfo.HitInfoType == HitInfoType.EmptyRow) && treeListHitInfo.Node != null)
                {
                    var node = treeListHitInfo.Node;
                    tasksList.Selection.Clear();
                    tasksList.SetFocusedNode(node);
                    node.Selected = true;
                    tasksList.Selection.Add(node);
                }
            }
        }

        /**
         * User action responses
         */
        private void barButtonCancel_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnCancelRecord?.Invoke();
        }

        private void barButtonShowError_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reads the focused node's Tag without a null check; this item is only enabled while
            // the focused task is an error that has exceptions.
            var item = (TaskItem)tasksList.FocusedNode.Tag;
            if (item.HasErrors)
            {
                InternalErrorForm.ShowDetails(item.Errors, "Service Manager Server Error");
            }
        }

        private void barButtonSend_ItemClick(object sender, ItemClickEventArgs e)
        {
            var item = (TaskItem)tasksList.FocusedNode.Tag;
            if (item.HasErrors)
            {
                InternalErrorForm.SendMessage(item.Errors, "Service Manager Server Error");
            }
        }

        private void barButtonDeleteError_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnDeleteRecord?.Invoke();
        }

        private void barButtonDeleteAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnDeleteAllFinished?.Invoke();
        }

        /// <summary>
        /// Sets up a list with no column headers, grid lines or indicator, where only the icon and
        /// state cells can take focus. Error text is shown as a preview row, and icons are drawn by
        /// a read-only picture editor. The bar manager attaches the popup menu as the whole
        /// control's context menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tasksList = new DevExpress.XtraTreeList.TreeList();
            this.colIcon = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemPictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colElapsedTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colState = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colErrorText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colServer = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colKeyField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonShowError = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSend = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDeleteError = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDeleteAll = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.tasksList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // tasksList
            // 
            this.tasksList.BestFitVisibleOnly = true;
            this.tasksList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tasksList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colIcon,
            this.colTime,
            this.colElapsedTime,
            this.colState,
            this.colName,
            this.colErrorText,
            this.colServer,
            this.colKeyField});
            this.tasksList.Cursor = System.Windows.Forms.Cursors.Default;
            this.tasksList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tasksList.KeyFieldName = "KeyField";
            this.tasksList.Location = new System.Drawing.Point(0, 0);
            this.tasksList.Name = "tasksList";
            this.tasksList.OptionsBehavior.Editable = false;
            this.tasksList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tasksList.OptionsView.AutoCalcPreviewLineCount = true;
            this.tasksList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.tasksList.OptionsView.ShowColumns = false;
            this.tasksList.OptionsView.ShowHorzLines = false;
            this.tasksList.OptionsView.ShowIndicator = false;
            this.tasksList.OptionsView.ShowPreview = true;
            this.tasksList.OptionsView.ShowRoot = false;
            this.tasksList.OptionsView.ShowVertLines = false;
            this.tasksList.PreviewFieldName = "ErrorText";
            this.tasksList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit});
            this.tasksList.RowHeight = 12;
            this.tasksList.Size = new System.Drawing.Size(628, 322);
            this.tasksList.TabIndex = 0;
            this.tasksList.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.None;
            this.tasksList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            this.tasksList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tasksList_MouseDown);
            // 
            // colIcon
            // 
            this.colIcon.ColumnEdit = this.repositoryItemPictureEdit;
            this.colIcon.Name = "colIcon";
            this.colIcon.OptionsColumn.FixedWidth = true;
            this.colIcon.OptionsColumn.ReadOnly = true;
            this.colIcon.Visible = true;
            this.colIcon.VisibleIndex = 0;
            this.colIcon.Width = 20;
            // 
            // repositoryItemPictureEdit
            // 
            this.repositoryItemPictureEdit.AllowFocused = false;
            this.repositoryItemPictureEdit.CustomHeight = 12;
            this.repositoryItemPictureEdit.Name = "repositoryItemPictureEdit";
            this.repositoryItemPictureEdit.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.repositoryItemPictureEdit.ReadOnly = true;
            // 
            // colTime
            // 
            this.colTime.Caption = "Time";
            this.colTime.FieldName = "Time";
            this.colTime.Name = "colTime";
            this.colTime.OptionsColumn.AllowFocus = false;
            this.colTime.OptionsColumn.FixedWidth = true;
            this.colTime.OptionsColumn.ReadOnly = true;
            this.colTime.Visible = true;
            this.colTime.VisibleIndex = 2;
            this.colTime.Width = 165;
            // 
            // colElapsedTime
            // 
            this.colElapsedTime.Caption = "Elapsed Time";
            this.colElapsedTime.FieldName = "ElapsedTime";
            this.colElapsedTime.Name = "colElapsedTime";
            this.colElapsedTime.OptionsColumn.AllowFocus = false;
            this.colElapsedTime.OptionsColumn.FixedWidth = true;
            this.colElapsedTime.OptionsColumn.ReadOnly = true;
            this.colElapsedTime.Visible = true;
            this.colElapsedTime.VisibleIndex = 3;
            this.colElapsedTime.Width = 120;
            // 
            // colState
            // 
            this.colState.Caption = "State";
            this.colState.FieldName = "State";
            this.colState.Name = "colState";
            this.colState.OptionsColumn.FixedWidth = true;
            this.colState.Visible = true;
            this.colState.VisibleIndex = 1;
            this.colState.Width = 60;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 5;
            // 
            // colErrorText
            // 
            this.colErrorText.Caption = "ErrorText";
            this.colErrorText.FieldName = "ErrorText";
            this.colErrorText.Name = "colErrorText";
            this.colErrorText.OptionsColumn.AllowEdit = false;
            this.colErrorText.OptionsColumn.ReadOnly = true;
            // 
            // colServer
            // 
            this.colServer.Caption = "Server";
            this.colServer.FieldName = "Server";
            this.colServer.Name = "colServer";
            this.colServer.OptionsColumn.FixedWidth = true;
            this.colServer.Visible = true;
            this.colServer.VisibleIndex = 4;
            this.colServer.Width = 200;
            // 
            // colKeyField
            // 
            this.colKeyField.Caption = "KeyField";
            this.colKeyField.FieldName = "KeyField";
            this.colKeyField.Name = "colKeyField";
            // 
            // barMenu
            // 
            this.barMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonShowError, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSend),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDeleteError, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDeleteAll)});
            this.barMenu.Manager = this.barManager;
            this.barMenu.Name = "barMenu";
            // 
            // barButtonCancel
            // 
            this.barButtonCancel.Caption = "Cancel task";
            this.barButtonCancel.Id = 1;
            this.barButtonCancel.Name = "barButtonCancel";
            this.barButtonCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCancel_ItemClick);
            // 
            // barButtonShowError
            // 
            this.barButtonShowError.Caption = "Show error";
            this.barButtonShowError.Id = 2;
            this.barButtonShowError.Name = "barButtonShowError";
            this.barButtonShowError.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonShowError_ItemClick);
            // 
            // barButtonSend
            // 
            this.barButtonSend.Caption = "Send error";
            this.barButtonSend.Id = 4;
            this.barButtonSend.Name = "barButtonSend";
            this.barButtonSend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSend_ItemClick);
            // 
            // barButtonDeleteError
            // 
            this.barButtonDeleteError.Caption = "Delete error";
            this.barButtonDeleteError.Id = 3;
            this.barButtonDeleteError.Name = "barButtonDeleteError";
            this.barButtonDeleteError.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDeleteError_ItemClick);
            // 
            // barButtonDeleteAll
            // 
            this.barButtonDeleteAll.Caption = "Delete finished";
            this.barButtonDeleteAll.Id = 5;
            this.barButtonDeleteAll.Name = "barButtonDeleteAll";
            this.barButtonDeleteAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDeleteAll_ItemClick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonCancel,
            this.barButtonShowError,
            this.barButtonDeleteError,
            this.barButtonDeleteAll,
            this.barButtonSend});
            this.barManager.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(628, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 322);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(628, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 322);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(628, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 322);
            // 
            // TaskJournalPopupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tasksList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "TaskJournalPopupControl";
            this.barManager.SetPopupContextMenu(this, this.barMenu);
            this.Size = new System.Drawing.Size(628, 322);
            ((System.ComponentModel.ISupportInitialize)(this.tasksList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
