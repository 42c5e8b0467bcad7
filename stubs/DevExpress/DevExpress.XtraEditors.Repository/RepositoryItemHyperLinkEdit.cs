// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a link editor.</summary>
    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public string Caption { get; set; }

        public bool SingleClick { get; set; } = true;

        public System.Drawing.Image Image { get; set; }

        public DevExpress.Utils.HorzAlignment ImageAlignment { get; set; }

        public bool StartLinkOnClickingEmptySpace { get; set; } = true;

        public event System.EventHandler Click;

        public event DevExpress.XtraEditors.Controls.OpenLinkEventHandler OpenLink;

    }
}
