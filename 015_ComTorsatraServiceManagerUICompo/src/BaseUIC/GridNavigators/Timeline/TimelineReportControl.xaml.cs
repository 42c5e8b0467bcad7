/*
 * Shows a read-only DevExpress scheduler timeline, with a resource tree on the left bound to the
 * same storage and the timeline on the right. SetData binds groups as resources and items as
 * appointments in one batched update. While it does so, enableSavingPreferences is off, so layout
 * changes from binding don't raise ViewLayout. Mouse and keyboard handlers hit-test the
 * appointment under the cursor and hand it to the view model. SetViewModel and SetMenu must be
 * called before the user interacts, because the handlers use both without null checks.
 * GetStoreLayout and RestoreLayout carry the tree and timeline layouts as two separate streams.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Localization;
using TimeScale = DevExpress.XtraScheduler.TimeScale;
using TimeScaleDay = DevExpress.XtraScheduler.TimeScaleDay;
using TimeScaleHour = DevExpress.XtraScheduler.TimeScaleHour;
using TimeScaleWeek = DevExpress.XtraScheduler.TimeScaleWeek;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline {
	public class TimelineReportControl : BaseReportControl {
		/// <summary>
		/// Supplied by SetMenu and shown on a right-click over an appointment; it is null until
		/// SetMenu runs.
		/// </summary>
		PopupMenu popupMenu;

		TimelineReportViewModel viewModel;
		/// <summary>
		/// Starts false, so ViewLayout is not raised until a SetData or ClearData call has
		/// completed. It is cleared again for the span of each rebind.
		/// </summary>
		bool enableSavingPreferences;

		public event EventHandler<EventArgs> ViewLayout;
		/// <summary>
		/// Column header menu items whose ids are in this list stay visible and all others are
		/// hidden; only membership counts, so the order and repeated entries have no effect.
		/// </summary>
		readonly TreeListStringId[] resourcesColumnMenuIds = new TreeListStringId[] {
			TreeListStringId.MenuColumnBestFit, TreeListStringId.MenuColumnBestFitAllColumns, TreeListStringId.MenuFooterHide,
			TreeListStringId.MenuColumnBestFitAllColumns,TreeListStringId.MenuColumnBestFitMode, TreeListStringId.MenuColumnFilter,
			TreeListStringId.MenuColumnRemoveColumn, TreeListStringId.MenuColumnResetColumns, TreeListStringId.MenuColumnBestFitAllColumns,
			TreeListStringId.MenuColumnColumnCustomization

		};

		public void SetViewModel(TimelineReportViewModel viewModel) {
			this.viewModel = viewModel;
		}

		public void SetCategoryCaption(string caption) {
			descriptionResourceTreeColumn.Caption = caption;
		}

		public void SetPrevCaption(string caption) {
			schedulerControl.OptionsView.NavigationButtons.PrevCaption = caption;
		}

		public void SetNextCaption(string caption) {
			schedulerControl.OptionsView.NavigationButtons.NextCaption = caption;
		}

		/// <summary>
		/// The storage update is batched between BeginUpdate and EndUpdate, and the finally block
		/// turns layout saving back on even if binding throws.
		/// </summary>
		public void SetData(IReadOnlyList<TimelineGroup> categoryTimelineDataTable, IReadOnlyList<TimelineItem> timelineDataTable) {
			enableSavingPreferences = false;
			schedulerStorage.BeginUpdate();
			try {
				schedulerStorage.Resources.DataSource = categoryTimelineDataTable;
				schedulerStorage.Appointments.DataSource = timelineDataTable;
				schedulerStorage.RefreshData();

			} finally {
				schedulerStorage.EndUpdate();
				enableSavingPreferences = true;
			}
		}
		/// <summary>
		/// Unbinds appointments and resources under the same batching and saving guard as SetData.
		/// </summary>
		public void ClearData() {
			enableSavingPreferences = false;
			schedulerStorage.BeginUpdate();
			try {
				if(schedulerStorage.Appointments != null) {
					schedulerStorage.Appointments.DataSource = null;
				}

				if(schedulerStorage.Resources != null) {
					schedulerStorage.Resources.DataSource = null;
				}

			} finally {
				schedulerStorage.EndUpdate();
				enableSavingPreferences = true;
			}
		}

		/// <summary>
		/// Labels are appended to the storage's existing set; nothing is cleared first, so a second
		/// call adds the labels again.
		/// </summary>
		public void SetLabels(IReadOnlyList<TimelineLabel> timelineLabels) {
			foreach(var label in timelineLabels) {
				schedulerStorage.Appointments.Labels.Add(label.Color, label.Description);
			}
		}

		/// <summary>
		/// Navigation in the timeline is kept within this interval.
		/// </summary>
		public void SetDateRange(DateTime start, DateTime end) {
			schedulerControl.LimitInterval = new TimeInterval(start, end);
		}

		public void GoToDate(DateTime dateTime) {
			schedulerControl.GoToDate(dateTime);
		}

		/// <summary>
		/// Applies only to column header menus, hiding every item whose id is not in
		/// resourcesColumnMenuIds. Each item's Tag must hold a TreeListStringId, or the cast
		/// throws.
		/// </summary>
		void resourcesTree_PopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e) {
			if(e.Menu.MenuType == DevExpress.XtraTreeList.Menu.TreeListMenuType.Column) {
				foreach(DXMenuItem item in e.Menu.Items) {
					var id = (TreeListStringId)item.Tag;
					if(!resourcesColumnMenuIds.Contains(id)) {
						item.Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// Clearing Selected before drawing keeps time cells from ever appearing highlighted; other
		/// drawn objects pass through unchanged.
		/// </summary>
		void schedulerControl_CustomDrawTimeCell(object sender, CustomDrawObjectEventArgs e) {
			var timeCell = e.ObjectInfo as TimeCell;
			if(timeCell == null) {
				return;
			}

			timeCell.Selected = false;
		}

		/// <summary>
		/// Over an appointment, the tooltip shows its Description as a standard tooltip; anywhere
		/// else on the scheduler it is suppressed. Tooltips for other controls are left alone.
		/// </summary>
		void toolTipController_BeforeShow(object sender, ToolTipControllerShowEventArgs e) {
			if(e.SelectedControl != schedulerControl) {
				return;
			}

			var appointmentViewInfo = this.toolTipController.ActiveObject as AppointmentViewInfo;
			if(appointmentViewInfo != null) {
				var appointment = appointmentViewInfo.Appointment;
				e.ToolTipType = ToolTipType.Standard;
				e.ToolTip = appointment.Description;

			} else {
				e.Show = false;
			}
		}

		/// <summary>
		/// ToArray takes a snapshot, so later changes to storage or selection do not alter a list
		/// already returned.
		/// </summary>
		public IReadOnlyList<Appointment> AllAppointments {
			get => schedulerStorage.Appointments.Items.ToArray();
		}
		public IReadOnlyList<Appointment> SelectedObjects {
			get => schedulerControl.SelectedAppointments.ToArray();
		}

		public void Print() {
			PrintPreviewInWpf(schedulerControl);
		}

		public override void SetMenu(BarManager barManager, PopupMenu popupMenu) {
			schedulerControl.MenuManager = barManager;

			this.popupMenu = popupMenu;
		}

		/// <summary>
		/// Only a right-click that lands on an appointment opens the popup, positioned at the click
		/// point converted to screen coordinates.
		/// </summary>
		void schedulerControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			if(e.Button != System.Windows.Forms.MouseButtons.Right) {
				return;
			}

			var location = e.Location;
			var appointment = this.GetAppointment(location);
			if(appointment == null) {
				return;
			}

			this.popupMenu.ShowPopup(this.schedulerControl.PointToScreen(location));
		}

		/// <summary>
		/// Strips every built-in scheduler menu item except Floating.
		/// </summary>
		void schedulerControl_PopupMenuShowing(object sender, DevExpress.XtraScheduler.PopupMenuShowingEventArgs e) {
			foreach(SchedulerMenuItemId item in Enum.GetValues(typeof(SchedulerMenuItemId))) {
				if(item == SchedulerMenuItemId.Floating) {
					continue;
				}

				e.Menu.RemoveMenuItem(item);
			}
		}

		void schedulerControl_CollectionChanged(object sender, CollectionChangedEventArgs<Appointment> e) {
			viewModel.OnAfterSelectedObject();
		}

		/// <summary>
		/// Exceptions from key handling go to the GUI error handler instead of escaping the event.
		/// </summary>
		void schedulerControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			try {
				e.Handled = OnKeyDown(e.KeyCode, e.Control, e.Alt, e.Shift);
			} catch(Exception ex) {
				Helpers.MessageHelper.ProcessGUIError(ex);
			}
		}

		/// <summary>
		/// Returning true marks the key as handled. Ctrl+C or Ctrl+Insert is swallowed when copying
		/// is disabled: for example, with EnableCopyAndExportData false, Ctrl+C returns true and
		/// the copy is blocked. Any other modified key is left alone. A plain Enter opens the
		/// explorer only when at least one appointment is selected.
		/// </summary>
		bool OnKeyDown(System.Windows.Forms.Keys keyCode, bool control, bool alt, bool shift) {
			if(control) {
				if(keyCode == System.Windows.Forms.Keys.C || keyCode == System.Windows.Forms.Keys.Insert) {
					return !viewModel.EnableCopyAndExportData;
				}
			}

			if(alt || control || shift) {
				return false;
			}

			if(keyCode == System.Windows.Forms.Keys.Return) {
				if(SelectedObjects.Count == 0) {
					return false;
				}

				viewModel.OpenExplorer();
				return true;
			}

			return false;
		}

		/// <summary>
		/// Switches the cursor on every move, so it changes as soon as the pointer enters or leaves
		/// an appointment.
		/// </summary>
		void schedulerControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			try {
				var appointment = this.GetAppointment(e.Location);

				schedulerControl.Cursor = this.GetCursor(appointment);

			} catch(Exception ex) {
				Helpers.MessageHelper.ProcessGUIError(ex);
			}
		}

		/// <summary>
		/// The appointment is null when the pointer is not over one, and that null is still passed
		/// to IsLinkField.
		/// </summary>
		private System.Windows.Forms.Cursor GetCursor(Appointment appointment) {
			if(!this.viewModel.IsLinkField(appointment)) {
				return System.Windows.Forms.Cursors.Default;
			}

			return System.Windows.Forms.Cursors.Hand;
		}

		/// <summary>
		/// Only a hit on an appointment's content or move edge counts; any other hit area gives
		/// null.
		/// </summary>
		Appointment GetAppointment(Point point) {
			var hitInfo = this.schedulerControl.ActiveView.CalcHitInfo(point, false);
			var hitTest = hitInfo.HitTest;
			if(hitTest == SchedulerHitTest.AppointmentMoveEdge || hitTest == SchedulerHitTest.AppointmentContent) {
				var appointmentViewInfo = (AppointmentViewInfo)hitInfo.ViewInfo;
				return appointmentViewInfo.Appointment;
			}

			return null;
		}

		/// <summary>
		/// Reads the current mouse position, since DoubleClick carries no coordinates. The
		/// appointment passed to OpenLink may be null.
		/// </summary>
		void schedulerControl_DoubleClick(object sender, EventArgs e) {
			try {
				var point = schedulerControl.PointToClient(System.Windows.Forms.Control.MousePosition);
				var appointment = GetAppointment(point);

				viewModel.OpenLink(appointment);

			} catch(Exception ex) {
				Helpers.MessageHelper.ProcessGUIError(ex);
			}
		}

		/// <summary>
		/// Both streams are rewound after saving so the caller can read them from the start.
		/// </summary>
		public IStoreLayout GetStoreLayout() {
			var layout = new TimelineStoreLayout();

			resourcesTree.SaveLayoutToStream(layout.CategoryStream);
			layout.CategoryStream.Position = 0;

			schedulerControl.SaveLayoutToStream(layout.ViewStream);
			layout.ViewStream.Position = 0;

			return layout;
		}

		/// <summary>
		/// Expects a TimelineStoreLayout, or the cast throws. Each stream is rewound before it is
		/// read, so a layout that has already been read can be restored again.
		/// </summary>
		public void RestoreLayout(IStoreLayout storeLayout) {
			var layout = (TimelineStoreLayout)storeLayout;

			layout.CategoryStream.Position = 0;
			resourcesTree.RestoreLayoutFromStream(layout.CategoryStream);

			layout.ViewStream.Position = 0;
			schedulerControl.RestoreLayoutFromStream(layout.ViewStream);
		}

		void OnViewLayout(object sender) {
			ViewLayout?.Invoke(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Layout changes that happen during a rebind are ignored, so they are not saved as user
		/// preferences.
		/// </summary>
		void resourcesTree_LayoutUpdated(object sender, EventArgs e) {
			if(enableSavingPreferences) {
				OnViewLayout(sender);
			}
		}

		#region Dispose

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Dispose
		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent() {
			components = new Container();
			TimeScaleWeek timeScaleWeek1 = new TimeScaleWeek();
			TimeScaleDay timeScaleDay1 = new TimeScaleDay();
			TimeScaleHour timeScaleHour1 = new TimeScaleHour();
			this.schedulerStorage = new SchedulerStorage(components);
			this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
			this.resourcesTree = new DevExpress.XtraScheduler.UI.ResourcesTree();
			this.descriptionResourceTreeColumn = new DevExpress.XtraScheduler.Native.ResourceTreeColumn();
			this.schedulerControl = new DevExpress.XtraScheduler.SchedulerControl();
			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			((System.ComponentModel.ISupportInitialize)(this.schedulerStorage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
			this.splitContainerControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.resourcesTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.schedulerControl)).BeginInit();
			this.SuspendLayout();
			// schedulerStorage
			this.schedulerStorage.EnableReminders = false;
			// splitContainerControl
			this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl.Name = "splitContainerControl";
			// splitContainerControl.Panel1
			this.splitContainerControl.Panel1.Controls.Add(this.resourcesTree);
			this.splitContainerControl.Panel1.Text = "Panel1";
			// splitContainerControl.Panel2
			this.splitContainerControl.Panel2.Controls.Add(this.schedulerControl);
			this.splitContainerControl.Panel2.Text = "Panel2";
			this.splitContainerControl.Size = new System.Drawing.Size(1066, 483);
			this.splitContainerControl.SplitterPosition = 223;
			this.splitContainerControl.TabIndex = 1;
			this.splitContainerControl.Text = "splitContainerControl";
			// resourcesTree
			this.resourcesTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.descriptionResourceTreeColumn});
			this.resourcesTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resourcesTree.Location = new System.Drawing.Point(0, 0);
			this.resourcesTree.Name = "resourcesTree";
			this.resourcesTree.OptionsCustomization.AllowColumnMoving = false;
			this.resourcesTree.OptionsCustomization.AllowColumnResizing = false;
			this.resourcesTree.OptionsCustomization.AllowQuickHideColumns = false;
			this.resourcesTree.OptionsCustomization.ShowBandsInCustomizationForm = false;
			this.resourcesTree.OptionsMenu.EnableFooterMenu = false;
			this.resourcesTree.OptionsMenu.ShowAutoFilterRowItem = false;
			this.resourcesTree.SchedulerControl = this.schedulerControl;
			this.resourcesTree.Size = new System.Drawing.Size(223, 483);
			this.resourcesTree.TabIndex = 0;
			this.resourcesTree.TreeLineStyle = LineStyle.Percent50;
			this.resourcesTree.PopupMenuShowing += this.resourcesTree_PopupMenuShowing;
			this.resourcesTree.LayoutUpdated += this.resourcesTree_LayoutUpdated;
			// descriptionResourceTreeColumn
			this.descriptionResourceTreeColumn.AppearanceHeader.Options.UseTextOptions = true;
			this.descriptionResourceTreeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.descriptionResourceTreeColumn.Name = "descriptionResourceTreeColumn";
			this.descriptionResourceTreeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.descriptionResourceTreeColumn.OptionsColumn.ShowInCustomizationForm = false;
			this.descriptionResourceTreeColumn.Visible = true;
			this.descriptionResourceTreeColumn.VisibleIndex = 0;
			// schedulerControl
			this.schedulerControl.ActiveViewType = SchedulerViewType.Timeline;
			this.schedulerControl.DateNavigationBar.Visible = false;
			this.schedulerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.schedulerControl.GroupType = SchedulerGroupType.Resource;
			this.schedulerControl.Location = new System.Drawing.Point(0, 0);
			this.schedulerControl.Name = "schedulerControl";
			this.schedulerControl.OptionsBehavior.ShowRemindersForm = false;
			this.schedulerControl.OptionsCustomization.AllowAppointmentCopy = UsedAppointmentType.None;
			this.schedulerControl.OptionsCustomization.AllowAppointmentCreate = UsedAppointmentType.None;
			this.schedulerControl.OptionsCustomization.AllowAppointmentDelete = UsedAppointmentType.None;
			this.schedulerControl.OptionsCustomization.AllowAppointmentDrag = UsedAppointmentType.None;
			this.schedulerControl.OptionsCustomization.AllowAppointmentDragBetweenResources = UsedAppointmentType.None;
			this.schedulerControl.OptionsCustomization.AllowAppointmentEdit = UsedAppointmentType.None;
			this.schedulerControl.OptionsCustomization.AllowAppointmentResize = UsedAppointmentType.None;
			this.schedulerControl.OptionsCustomization.AllowDisplayAppointmentDependencyForm = AllowDisplayAppointmentDependencyForm.Never;
			this.schedulerControl.OptionsCustomization.AllowDisplayAppointmentForm = AllowDisplayAppointmentForm.Never;
			this.schedulerControl.OptionsCustomization.AllowInplaceEditor = UsedAppointmentType.None;
			this.schedulerControl.OptionsView.HideSelection = true;
			this.schedulerControl.OptionsView.ToolTipVisibility = ToolTipVisibility.Never;
			this.schedulerControl.ResourceNavigator.Visibility = ResourceNavigatorVisibility.Never;
			this.schedulerControl.Size = new System.Drawing.Size(838, 483);
			this.schedulerControl.Start = new System.DateTime(2016, 6, 6, 0, 0, 0, 0);
			this.schedulerControl.Storage = this.schedulerStorage;
			this.schedulerControl.TabIndex = 0;
			this.schedulerControl.Text = "schedulerControl";
			this.schedulerControl.ToolTipController = this.toolTipController;
			this.schedulerControl.Views.AgendaView.Enabled = false;
			this.schedulerControl.Views.DayView.Enabled = false;
			this.schedulerControl.Views.GanttView.Enabled = false;
			this.schedulerControl.Views.MonthView.Enabled = false;
			this.schedulerControl.Views.TimelineView.AppointmentDisplayOptions.EndTimeVisibility = AppointmentTimeVisibility.Never;
			this.schedulerControl.Views.TimelineView.AppointmentDisplayOptions.ShowRecurrence = false;
			this.schedulerControl.Views.TimelineView.AppointmentDisplayOptions.ShowReminder = false;
			this.schedulerControl.Views.TimelineView.AppointmentDisplayOptions.SnapToCellsMode = AppointmentSnapToCellsMode.Always;
			this.schedulerControl.Views.TimelineView.AppointmentDisplayOptions.StartTimeVisibility = AppointmentTimeVisibility.Never;
			this.schedulerControl.Views.TimelineView.CellsAutoHeightOptions.Enabled = true;
			this.schedulerControl.Views.TimelineView.CellsAutoHeightOptions.MinHeight = 50;
			this.schedulerControl.Views.TimelineView.GroupSeparatorWidth = 1;
			this.schedulerControl.Views.TimelineView.ResourcesPerPage = 15;
			timeScaleHour1.Enabled = false;
			this.schedulerControl.Views.TimelineView.Scales.Add(timeScaleWeek1);
			this.schedulerControl.Views.TimelineView.Scales.Add(timeScaleDay1);
			this.schedulerControl.Views.TimelineView.Scales.Add(timeScaleHour1);
			this.schedulerControl.Views.TimelineView.SelectionBar.Visible = false;
			this.schedulerControl.Views.TimelineView.ShowMoreButtons = false;
			this.schedulerControl.Views.TimelineView.ShowResourceHeaders = false;
			this.schedulerControl.Views.TimelineView.WorkTime = new WorkTimeInterval(TimeSpan.Parse("00:00:00"), TimeSpan.Parse("24.00:00:00"));
			this.schedulerControl.Views.WeekView.Enabled = false;
			this.schedulerControl.Views.WorkWeekView.Enabled = false;
			this.schedulerControl.PopupMenuShowing += this.schedulerControl_PopupMenuShowing;
			this.schedulerControl.CustomDrawTimeCell += this.schedulerControl_CustomDrawTimeCell;
			this.schedulerControl.DoubleClick += this.schedulerControl_DoubleClick;
			this.schedulerControl.KeyDown += this.schedulerControl_KeyDown;
			this.schedulerControl.MouseMove += this.schedulerControl_MouseMove;
			this.schedulerControl.MouseUp += this.schedulerControl_MouseUp;
			// toolTipController
			this.toolTipController.BeforeShow += this.toolTipController_BeforeShow;
			// TimelineReportControl
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainerControl);
			this.Name = "TimelineReportControl";
			this.Size = new System.Drawing.Size(1066, 483);
			((System.ComponentModel.ISupportInitialize)(this.schedulerStorage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
			this.splitContainerControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resourcesTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.schedulerControl)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Owns designer-created components such as the storage and tooltip controller, and Dispose
		/// releases them.
		/// </summary>
		private IContainer components;
		DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
		DevExpress.XtraScheduler.UI.ResourcesTree resourcesTree;
		DevExpress.XtraScheduler.Native.ResourceTreeColumn descriptionResourceTreeColumn;
		DevExpress.XtraScheduler.SchedulerControl schedulerControl;
		DevExpress.Utils.ToolTipController toolTipController;
		/// <summary>
		/// Single data store shared by the scheduler and the resource tree.
		/// </summary>
		SchedulerStorage schedulerStorage;

		#endregion
	}
}
