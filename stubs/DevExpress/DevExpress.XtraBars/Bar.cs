// Stand-in for the DevExpress type DevExpress.XtraBars.Bar (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.XtraBars
{
    /// <summary>A tool bar or menu bar of a bar manager: its links, docking place and options.</summary>
    public class Bar
    {
        public string BarName { get; set; }

        public string Text { get; set; }

        public BarDockStyle DockStyle { get; set; }

        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public Point FloatLocation { get; set; }

        public BarOptions OptionsBar { get; } = new BarOptions();

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }

        public BarManager Manager { get; internal set; }

        public bool Visible { get; set; } = true;
    }
}
