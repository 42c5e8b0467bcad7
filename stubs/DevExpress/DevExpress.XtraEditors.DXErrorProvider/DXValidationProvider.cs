// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Validates controls by the rules set for them, showing an error icon beside each invalid control.
    /// An editor's value is its edit value, another control's its text.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        private readonly HashSet<Control> invalid = new HashSet<Control>();
        private readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXValidationProvider()
        {
        }

        public DXValidationProvider(IContainer container)
        {
            container?.Add(this);
        }

        public bool ValidateHiddenControls { get; set; } = true;

        public ValidationMode ValidationMode { get; set; }

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (rule == null)
            {
                rules.Remove(control);
                RemoveControlError(control);
            }
            else
            {
                rules[control] = rule;
            }
        }

        public ValidationRuleBase GetValidationRule(Control control)
        {
            return rules.TryGetValue(control, out var rule) ? rule : null;
        }

        /// <summary>Validates every control with a rule (hidden ones only when allowed); true when all pass.</summary>
        public bool Validate()
        {
            var valid = true;
            foreach (var control in rules.Keys.ToList())
            {
                if (!ValidateHiddenControls && !control.Visible) continue;
                valid &= Validate(control);
            }
            return valid;
        }

        /// <summary>Validates one control and shows or clears its error.</summary>
        public bool Validate(Control control)
        {
            var rule = GetValidationRule(control);
            if (rule == null) return true;
            var value = control is BaseEdit edit ? edit.EditValue : control.Text;
            if (rule.Validate(control, value))
            {
                RemoveControlError(control);
                return true;
            }
            invalid.Add(control);
            provider.SetError(control, rule.ErrorText ?? string.Empty);
            ValidationFailed?.Invoke(this, new ValidationFailedEventArgs(control, rule.ErrorText));
            return false;
        }

        public IList<Control> GetInvalidControls()
        {
            return invalid.ToList();
        }

        public void RemoveControlError(Control control)
        {
            invalid.Remove(control);
            provider.SetError(control, string.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) provider.Dispose();
            base.Dispose(disposing);
        }

        public event ValidationFailedEventHandler ValidationFailed;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
