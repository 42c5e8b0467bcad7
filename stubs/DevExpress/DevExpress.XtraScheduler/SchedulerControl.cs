// Stand-in for the DevExpress type DevExpress.XtraScheduler.SchedulerControl (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler
{
    /// <summary>Shows the storage's appointments within the limit interval, one row each (subject and time span),
    /// starting at <see cref="Start"/>; a click selects the appointment under the mouse.</summary>
    public class SchedulerControl : Control, DevExpress.XtraPrinting.IPrintable, System.ComponentModel.ISupportInitialize
    {
        private const int RowHeight = 22;
        private SchedulerStorage storage;
        private readonly List<Appointment> selected = new List<Appointment>();

        public SchedulerControl()
        {
            Views = new SchedulerViewRepository(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public SchedulerStorage Storage
        {
            get { return storage; }
            set
            {
                if (storage != null) storage.Changed -= OnStorageChanged;
                storage = value;
                if (storage != null) storage.Changed += OnStorageChanged;
                Invalidate();
            }
        }

        public SchedulerViewRepository Views { get; }

        /// <summary>
        /// This stub always returns the timeline view, whatever ActiveViewType holds, unlike
        /// DevExpress, where the active view follows ActiveViewType.
        /// </summary>
        public SchedulerViewBase ActiveView => Views.TimelineView;

        public SchedulerViewType ActiveViewType { get; set; }

        public SchedulerGroupType GroupType { get; set; }

        public DateTime Start { get; set; }

        public TimeInterval LimitInterval { get; set; }

        public IDXMenuManager MenuManager { get; set; }

        public ToolTipController ToolTipController { get; set; }

        public VisibilityOptions DateNavigationBar { get; } = new VisibilityOptions();

        public VisibilityOptions ResourceNavigator { get; } = new VisibilityOptions();

        public SchedulerOptionsView OptionsView { get; } = new SchedulerOptionsView();

        public SchedulerOptionsBehavior OptionsBehavior { get; } = new SchedulerOptionsBehavior();

        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();

        public IReadOnlyList<Appointment> SelectedAppointments => selected;

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public event CustomDrawObjectEventHandler CustomDrawTimeCell;

        public event EventHandler<CollectionChangedEventArgs<Appointment>> SelectionChanged;

        private List<Appointment> Shown =>
            (storage?.Appointments.Items ?? new List<Appointment>())
            .Where(a => LimitInterval == null || (a.End >= LimitInterval.Start && a.Start <= LimitInterval.End))
            .Where(a => a.End >= Start).OrderBy(a => a.Start).ToList();

        public void GoToDate(DateTime date)
        {
            Start = date;
            Invalidate();
        }

        internal Appointment AppointmentAt(Point point)
        {
            var index = point.Y / RowHeight;
            var shown = Shown;
            return index >= 0 && index < shown.Count ? shown[index] : null;
        }

        private void OnStorageChanged(object sender, EventArgs e)
        {
            selected.Clear();
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var appointment = AppointmentAt(e.Location);
            selected.Clear();
            if (appointment != null) selected.Add(appointment);
            Invalidate();
            SelectionChanged?.Invoke(this, new CollectionChangedEventArgs<Appointment>(appointment));
            if (e.Button == MouseButtons.Right)
                PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(new SchedulerPopupMenu()));
        }

        /// <summary>
        /// The stub paints one 22-pixel text row per appointment and never raises
        /// CustomDrawTimeCell, unlike DevExpress, which draws time cells and raises that event for
        /// each one.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var y = 0;
            foreach (var appointment in Shown)
            {
                var row = new Rectangle(0, y, Width - 1, RowHeight - 1);
                if (selected.Contains(appointment)) e.Graphics.FillRectangle(SystemBrushes.Highlight, row);
                var label = appointment.LabelKey is int index && storage != null && index >= 0 && index < storage.Appointments.Labels.Count
                    ? storage.Appointments.Labels[index] : null;
                if (label != null) using (var brush = new SolidBrush(label.Color)) e.Graphics.FillRectangle(brush, 0, y, 6, RowHeight - 1);
                e.Graphics.DrawString(appointment.Subject + "  " + appointment.Start.ToString("g") + " - " + appointment.End.ToString("g"), Font, SystemBrushes.ControlText, 10, y + 4);
                y += RowHeight;
            }
        }

        /// <summary>Writes the view settings (start date).</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            // Only Start is written here, as an XML DateTime, unlike DevExpress, whose saved
            // layout holds the views' settings.
            new XmlSerializer(typeof(DateTime)).Serialize(stream, Start);
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            Start = (DateTime)new XmlSerializer(typeof(DateTime)).Deserialize(stream);
            Invalidate();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
