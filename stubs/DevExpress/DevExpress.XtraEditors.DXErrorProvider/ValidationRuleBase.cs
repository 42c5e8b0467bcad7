// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.ValidationRuleBase (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>A check of a control's value, with the error it reports when the value fails.</summary>
    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; }

        public ErrorType ErrorType { get; set; } = ErrorType.Default;

        public abstract bool Validate(Control control, object value);

        public virtual object Clone() => MemberwiseClone();
    }
}
