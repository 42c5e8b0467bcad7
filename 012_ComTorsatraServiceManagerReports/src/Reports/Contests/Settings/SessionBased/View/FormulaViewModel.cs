/*
 * View model for one formula string, checked against parameter names flattened from the menu tree.
 * The constructors build the FormulaValidator once, so the allowed names stay fixed for the
 * model's lifetime. ValidateProperty yields at most one error, and only for Formula.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased.View
{
    internal class FormulaViewModel : BaseValidateViewModel
    {
        private string formula;
        private readonly FormulaValidator validator;

        /// <summary>
        /// Chains to the other constructor first, so the validator exists before the formula is
        /// stored. The field is set directly, which skips SetPropertyValue.
        /// </summary>
        public FormulaViewModel(string formula, IReadOnlyList<IMenuItem> parameterMenuItems) : this(parameterMenuItems)
        {
            this.formula = formula;
        }

        public FormulaViewModel(IReadOnlyList<IMenuItem> parameterMenuItems)
        {
            ParameterMenuItems = parameterMenuItems;
            IReadOnlyList<string> parameters =
                parameterMenuItems.SelectMany(item => item.GetParameters()).ToList();
            validator = new FormulaValidator(parameters);
        }

        public string Formula
        {
            get => formula;
            set => SetPropertyValue(ref formula, value);
        }

        public IReadOnlyList<IMenuItem> ParameterMenuItems { get; }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            //если имя поля равняется Formula и
            if (propertyName == nameof(Formula) && !validator.Validate(Formula, out string message))
            {
                //выдает ошибку
                yield return new ValidationError(message, false);
            }
        }
    }
}
