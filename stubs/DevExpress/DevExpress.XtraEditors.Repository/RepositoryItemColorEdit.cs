// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemColorEdit (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of a colour editor.</summary>
    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public bool ShowWebColors { get; set; } = true;

        public bool ShowSystemColors { get; set; } = true;

        public HorzAlignment ColorAlignment { get; set; }

        public override string GetDisplayText(object value)
        {
            return value is Color color ? (color.IsNamedColor ? color.Name : ColorTranslator.ToHtml(color)) : base.GetDisplayText(value);
        }
    }
}
