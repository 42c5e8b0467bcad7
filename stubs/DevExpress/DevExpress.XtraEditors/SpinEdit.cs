// Stand-in for the DevExpress type DevExpress.XtraEditors.SpinEdit (not served here), written from the callers in this tree: called members only.
using System;
using System.Globalization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A number editor: its edit value is a decimal kept within MinValue..MaxValue (when they differ);
    /// its buttons step it by Increment.</summary>
    public class SpinEdit : ButtonEdit
    {
        public SpinEdit()
        {
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Plus));
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Minus));
            EditValue = 0m;
        }

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }

        public decimal Value
        {
            get { return EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture); }
            set { EditValue = Limit(value); }
        }

        private decimal Limit(decimal value)
        {
            if (!Properties.IsFloatValue) value = decimal.Round(value);
            if (Properties.MinValue == Properties.MaxValue) return value;
            return Math.Max(Properties.MinValue, Math.Min(Properties.MaxValue, value));
        }

        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var value) ? (object)Limit(value) : EditValue;
        }

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (button.Kind == ButtonPredefines.Plus) Value += Properties.Increment;
            else if (button.Kind == ButtonPredefines.Minus) Value -= Properties.Increment;
        }
    }
}
