using System;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Explorer;

namespace Com.Torsatra.ServiceManager.UIComponents
{
    /// <summary>
    /// The main window as FormManager uses it: it shows explorers as documents and tells which
    /// one is selected or closed.
    /// </summary>
    public interface IMainWindow
    {
        event Action<ExplorerView> SelectedExplorerControlChanged;

        event Action<ExplorerView> OnCloseExplorerControl;

        void AddDocument(string name, ExplorerView view);

        void SetTabPageText(ExplorerView explorer, string text, string tooltip);
    }
}
