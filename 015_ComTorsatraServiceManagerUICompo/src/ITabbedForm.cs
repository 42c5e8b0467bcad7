using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Explorer;

namespace Com.Torsatra.ServiceManager.UIComponents
{
    /// <summary>
    /// A controller whose explorer is shown as a document (tab) of the main window.
    /// </summary>
    public interface ITabbedForm
    {
        void CloseForm();

        void SelectForm(ExplorerView view);
    }
}
