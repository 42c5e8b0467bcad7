using System.Collections.Generic;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    /// <summary>
    /// An editor that sets the validation rules on its own inner editors.
    /// </summary>
    public interface IValidatedControl
    {
        void SetValidationRules(DXValidationProvider validationProvider, ICollection<ValidationRule> validationRules);

        void ResetValidationRules(DXValidationProvider validationProvider);
    }
}
