/*
 * Pairs the formula conditions control with a nodes factory whose extra data is a
 * FormulaViewModel. That view model is built from the control's parameter menu items, and the
 * currency converter goes to the base factory.
 */
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF.ConditionTypeConverters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Data.Filtering.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased.View
{
    internal partial class FormulaConditionsControl
    {
        public FormulaConditionsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called by the base control to get its factory; it hands over this control's
        /// ParameterMenuItems and currencyConverter.
        /// </summary>
        protected override INodesFactory CreateExtendedNodesFactory()
        {
            return new FormulaConditionsControlNodesFactory(ParameterMenuItems, currencyConverter);
        }
    }

    internal class FormulaConditionsControlNodesFactory : ExtendedConditionsControlNodesFactory
    {
        /// <summary>
        /// Kept so every FormulaViewModel this factory creates gets the same parameter menu.
        /// </summary>
        private readonly IReadOnlyList<IMenuItem> parameterMenuItems;

        public FormulaConditionsControlNodesFactory(IReadOnlyList<IMenuItem> parameterMenuItems,
                                                    BaseConditionTypeConverter currencyConverter) : 
            base(currencyConverter)
        {
            this.parameterMenuItems = parameterMenuItems;
        }

        /// <summary>
        /// Each call returns a new FormulaViewModel, so extended nodes do not share formula state.
        /// </summary>
        protected override BaseViewModel CreateExtendedData()
        {
            return new FormulaViewModel(parameterMenuItems);
        }
    }
}
