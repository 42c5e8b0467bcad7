// Stand-in for the DevExpress type DevExpress.XtraEditors.ColorEdit (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor of a colour: the edit value is a <see cref="System.Drawing.Color"/>, picked in a colour dialog.</summary>
    public class ColorEdit : PopupBaseEdit
    {
        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemColorEdit();
        }

        public Color Color
        {
            get { return EditValue is Color color ? color : Color.Empty; }
            set { EditValue = value; }
        }

        public event System.EventHandler ColorChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            ColorChanged?.Invoke(this, System.EventArgs.Empty);
        }

        protected override string FormatText(object value)
        {
            return value is Color color ? (color.IsNamedColor ? color.Name : ColorTranslator.ToHtml(color)) : base.FormatText(value);
        }

        protected override object ParseText(string text)
        {
            try { return string.IsNullOrWhiteSpace(text) ? Color.Empty : ColorTranslator.FromHtml(text.Trim()); }
            catch (System.Exception) { return EditValue; }
        }
    }
}
