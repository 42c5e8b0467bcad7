// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a number editor: range, step and whether fractions are allowed.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }

        public decimal MaxValue { get; set; }

        public decimal Increment { get; set; } = 1;

        public bool IsFloatValue { get; set; } = true;

        /// <summary>The mask of the editor (as <see cref="RepositoryItemTextEdit.Mask"/>).</summary>
        public string EditMask
        {
            get { return Mask.EditMask; }
            set { Mask.EditMask = value; }
        }
    }
}
