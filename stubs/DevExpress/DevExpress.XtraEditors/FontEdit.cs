// Stand-in for the DevExpress type DevExpress.XtraEditors.FontEdit (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A combo listing the installed font names.</summary>
    public class FontEdit : ComboBoxEdit
    {
        public new RepositoryItemFontEdit Properties => (RepositoryItemFontEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemFontEdit();
        }

        protected override System.Windows.Forms.Control CreatePopupControl()
        {
            Properties.Items.Clear();
            foreach (var family in FontFamily.Families)
                if (!Properties.ShowOnlyRegularStyleFonts || family.IsStyleAvailable(FontStyle.Regular))
                    Properties.Items.Add(family.Name);
            return base.CreatePopupControl();
        }
    }
}
