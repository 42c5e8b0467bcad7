/*
 * Keeps a DevExpress popup editor's popup from staying open while the editor is read-only: each
 * time the popup opens, the handler closes it again if IsReadOnly is true.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Behaviors
    {
    using DevExpress.Mvvm.UI.Interactivity;
    using DevExpress.Xpf.Editors;
    using System.Windows;

    /// <summary>
    /// Do not show popup when control is read-only
    /// </summary>
    public class PopupReadonlyBehavior : Behavior<PopupBaseEdit>
        {
        protected override void OnAttached()
            {
            AssociatedObject.PopupOpened += OnPopupOpened;
            }
        protected override void OnDetaching()
            {
            AssociatedObject.PopupOpened -= OnPopupOpened;
            }
        private static void OnPopupOpened( object sender, RoutedEventArgs e )
            {
            var comboBoxEdit = ( PopupBaseEdit ) sender;
            // When the editor is editable this writes true back and the popup stays open.
            comboBoxEdit.IsPopupOpen = !comboBoxEdit.IsReadOnly;
            }
        }
    }
