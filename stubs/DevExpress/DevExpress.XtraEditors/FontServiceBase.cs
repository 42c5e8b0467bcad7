// Stand-in for the DevExpress type DevExpress.XtraEditors.FontServiceBase (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using System.Threading;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Fills font choosers with the installed font names.</summary>
    public static class FontServiceBase
    {
        public static void FillFontFamilies(RepositoryItemFontEdit properties, bool onlyRegularStyle, SynchronizationContext context)
        {
            properties.Items.Clear();
            foreach (var family in FontFamily.Families)
                if (!onlyRegularStyle || family.IsStyleAvailable(FontStyle.Regular))
                    properties.Items.Add(family.Name);
        }
    }
}
