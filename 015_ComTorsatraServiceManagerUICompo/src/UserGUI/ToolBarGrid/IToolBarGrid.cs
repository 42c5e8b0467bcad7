namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.ToolBarGrid
{
    /// <summary>
    /// A grid with a tool bar to add and remove rows, as ToolBarGridPresenter drives it.
    /// </summary>
    public interface IToolBarGrid
    {
        void EnableRemoveRows(bool enable);

        void AddRows(object rows);

        object GetRow(int rowHandle);

        int[] GetSelectedRows();

        int FocusedRowHandle { get; set; }

        int RowCount { get; }

        void SelectRows(int startRowHandle, int endRowHandle);

        void ClearSelection();
    }
}
