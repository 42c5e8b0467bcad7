// Stand-in for the DevExpress type DevExpress.XtraScheduler.UI.ResourcesTree (not served here), written from the callers in this tree: called members only.
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DevExpress.XtraTreeList;

namespace DevExpress.XtraScheduler.UI
{
    /// <summary>A tree of the scheduler's resources (by Id and ParentId) with their captions.</summary>
    public class ResourcesTree : TreeList
    {
        private SchedulerControl schedulerControl;

        public SchedulerControl SchedulerControl
        {
            get { return schedulerControl; }
            set
            {
                schedulerControl = value;
                if (schedulerControl?.Storage != null) schedulerControl.Storage.Changed += (s, e) => ShowResources();
            }
        }

        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();

        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();

        public event DevExpress.XtraTreeList.PopupMenuShowingEventHandler PopupMenuShowing;

        public event EventHandler LayoutUpdated;

        private void ShowResources()
        {
            BeginUpdate();
            try
            {
                Nodes.Clear();
                var resources = schedulerControl.Storage.Resources.Items;
                var nodes = resources.ToDictionary(r => r, r => (DevExpress.XtraTreeList.Nodes.TreeListNode)null);
                foreach (var resource in resources.Where(r => r.ParentId == null))
                    Add(resource, null);

                void Add(Resource resource, DevExpress.XtraTreeList.Nodes.TreeListNode parent)
                {
                    var node = AppendNode(new object[] { resource.Caption }, parent);
                    node.Tag = resource;
                    foreach (var child in resources.Where(r => r.ParentId != null && r.ParentId.Equals(resource.Id))) Add(child, node);
                }
            }
            finally
            {
                EndUpdate();
            }
            LayoutUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Writes the columns' widths.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            // Only the columns' widths are written here, as an XML array of ints, unlike the
            // DevExpress tree list, whose saved layout also keeps other column and view settings.
            new XmlSerializer(typeof(int[])).Serialize(stream, Columns.Select(c => c.Width).ToArray());
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            var widths = (int[])new XmlSerializer(typeof(int[])).Deserialize(stream);
            for (var i = 0; i < widths.Length && i < Columns.Count; i++) Columns[i].Width = widths[i];
        }
    }
}
