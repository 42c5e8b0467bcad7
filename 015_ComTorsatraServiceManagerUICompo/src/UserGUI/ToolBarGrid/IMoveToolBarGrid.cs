namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.ToolBarGrid
{
    /// <summary>
    /// A tool bar grid whose rows can also be moved up and down.
    /// </summary>
    public interface IMoveToolBarGrid : IToolBarGrid
    {
        void SetMoveDownEnabled(bool enabled);

        void SetMoveUpEnabled(bool enabled);
    }
}
