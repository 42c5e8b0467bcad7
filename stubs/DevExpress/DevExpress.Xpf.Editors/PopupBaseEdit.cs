// Stand-in for the DevExpress type DevExpress.Xpf.Editors.PopupBaseEdit (not served here), written from the callers in this tree: called members only.
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors.Popups;

namespace DevExpress.Xpf.Editors
{
    /// <summary>An editor with a drop-down: opening, closing (normally or cancelled) and their events.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        public static readonly DependencyProperty IsPopupOpenProperty =
            DependencyProperty.Register(nameof(IsPopupOpen), typeof(bool), typeof(PopupBaseEdit));

        public static readonly DependencyProperty PopupContentTemplateProperty =
            DependencyProperty.Register(nameof(PopupContentTemplate), typeof(ControlTemplate), typeof(PopupBaseEdit));

        private readonly EditorPopupBase popup = new EditorPopupBase();

        /// <summary>The content shown in the drop-down.</summary>
        public ControlTemplate PopupContentTemplate
        {
            get { return (ControlTemplate)GetValue(PopupContentTemplateProperty); }
            set { SetValue(PopupContentTemplateProperty, value); }
        }

        public bool IsPopupOpen
        {
            get { return (bool)GetValue(IsPopupOpenProperty); }
            set { SetValue(IsPopupOpenProperty, value); }
        }

        public double PopupMinWidth { get; set; }

        public event OpenPopupEventHandler PopupOpening;

        public event RoutedEventHandler PopupOpened;

        public event ClosePopupEventHandler PopupClosed;

        public EditorPopupBase GetPopup()
        {
            return popup;
        }

        public void ShowPopup()
        {
            var opening = new OpenPopupEventArgs();
            PopupOpening?.Invoke(this, opening);
            if (opening.Cancel) return;
            IsPopupOpen = true;
            PopupOpened?.Invoke(this, new RoutedEventArgs());
        }

        public void ClosePopup()
        {
            ClosePopup(PopupCloseMode.Normal);
        }

        public void CancelPopup()
        {
            ClosePopup(PopupCloseMode.Cancel);
        }

        protected void ClosePopup(PopupCloseMode closeMode)
        {
            if (!IsPopupOpen) return;
            IsPopupOpen = false;
            PopupClosed?.Invoke(this, new ClosePopupEventArgs(closeMode, EditValue));
        }

        /// <summary>What a click on an item of the drop-down does.</summary>
        protected virtual void ClosePopupOnClick()
        {
            ClosePopup();
        }
    }
}
