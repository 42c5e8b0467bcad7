/*
 * Extends the filter control's clause node with a currency editor, a money-type flag and per-row
 * view model data, all held as dependency properties. Assigning a currency editor hooks its
 * EditValueChanged event, so each currency change asks the owning ExtendedConditionsControl to
 * rebuild its condition list from the tree. Changing the clause's first operand clears the
 * currency, which reaches the same rebuild through that event when the value actually changes.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Filtering;
using DevExpress.Xpf.Utils;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl
{
    internal class ExtendedClauseNode : ClauseNode
    {
        public static readonly DependencyProperty IsMoneyTypeProperty;
        public static readonly DependencyProperty CurrencyEditorProperty;
        public static readonly DependencyProperty ExtendedDataProperty;

        static ExtendedClauseNode()
        {
            IsMoneyTypeProperty = DependencyPropertyManager.Register(nameof(IsMoneyType), typeof(bool), typeof(ExtendedClauseNode));
            // The change callback only runs when the stored value differs, so a node whose editor
            // stays at the null default never subscribes to anything.
            CurrencyEditorProperty = DependencyPropertyManager.Register(nameof(CurrencyEditor), typeof(IBaseEdit), typeof(ExtendedClauseNode), new PropertyMetadata(null, OnCurrencyEditorChanged));
            ExtendedDataProperty = DependencyPropertyManager.Register(nameof(ExtendedData), typeof(BaseViewModel), typeof(ExtendedClauseNode));
        }

        private static void OnCurrencyEditorChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
        {
            var clauseNode = (ExtendedClauseNode)dependencyObject;
            clauseNode.OnCurrencyEditorChanged();
        }

        public bool IsMoneyType
        {
            get => (bool)GetValue(IsMoneyTypeProperty);
            set => SetValue(IsMoneyTypeProperty, value);
        }

        public IBaseEdit CurrencyEditor
        {
            get => (IBaseEdit)GetValue(CurrencyEditorProperty);
            set => SetValue(CurrencyEditorProperty, value);
        }

        public BaseViewModel ExtendedData
        {
            get => (BaseViewModel)GetValue(ExtendedDataProperty);
            set => SetValue(ExtendedDataProperty, value);
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            // A currency chosen for the previous field is dropped once the field changes; a node
            // without a currency editor has nothing to clear.
            if (args.Property == FirstOperandProperty && CurrencyEditor != null)
            {
                CurrencyEditor.EditValue = null;
            }
        }

        private void OnCurrencyEditorChanged()
        {
            CurrencyEditor.EditValueChanged += OnCurrencyEditorEditValueChanged;
        }

        private void OnCurrencyEditorEditValueChanged(object sender, EditValueChangedEventArgs args)
        {
            // Currency edits on a node owned by any other control are ignored.
            if (Owner is ExtendedConditionsControl control)
            {
                control.FilterCriteriaChanged();
            }
        }
    }
}
