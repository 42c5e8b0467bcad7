// Stand-in for the DevExpress type DevExpress.Xpf.Editors.BaseEdit (not served here), written from the callers in this tree: called members only.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    /// <summary>Base of the WPF editors: an edit value raising <see cref="EditValueChanged"/>.</summary>
    public class BaseEdit : Control, IBaseEdit
    {
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(BaseEdit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEditValueChanged));

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(BaseEdit));

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public event EditValueChangedEventHandler EditValueChanged;

        /// <summary>
        /// This stub never raises EditValueChanging, so no handler can cancel a change; DevExpress
        /// raises it first.
        /// </summary>
        public event EditValueChangingEventHandler EditValueChanging;

        /// <summary>Pushes the edit value to its binding source.</summary>
        public bool DoValidate()
        {
            // This stub runs no validation and always returns true; DevExpress validates and
            // returns false on an invalid value.
            GetBindingExpression(EditValueProperty)?.UpdateSource();
            return true;
        }

        private static void OnEditValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var edit = (BaseEdit)d;
            edit.EditValueChanged?.Invoke(edit, new EditValueChangedEventArgs(e.OldValue, e.NewValue));
        }

        public static readonly DependencyProperty NullTextProperty =
            DependencyProperty.Register(nameof(NullText), typeof(string), typeof(BaseEdit));

        public static readonly DependencyProperty EditModeProperty =
            DependencyProperty.Register(nameof(EditMode), typeof(EditMode), typeof(BaseEdit));

        public string NullText
        {
            get { return (string)GetValue(NullTextProperty); }
            set { SetValue(NullTextProperty, value); }
        }

        public EditMode EditMode
        {
            get { return (EditMode)GetValue(EditModeProperty); }
            set { SetValue(EditModeProperty, value); }
        }

        public static readonly DependencyProperty EditTemplateProperty =
            DependencyProperty.Register(nameof(EditTemplate), typeof(ControlTemplate), typeof(BaseEdit));

        /// <summary>The template of the editor's edit area.</summary>
        public ControlTemplate EditTemplate
        {
            get { return (ControlTemplate)GetValue(EditTemplateProperty); }
            set { SetValue(EditTemplateProperty, value); }
        }
    }
}
