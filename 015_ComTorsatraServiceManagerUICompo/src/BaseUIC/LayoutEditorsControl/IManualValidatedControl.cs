namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl
{
    /// <summary>
    /// An editor that checks its own value instead of the layout's validation provider.
    /// </summary>
    public interface IManualValidatedControl
    {
        bool IsValid();

        void ClearErrors();
    }
}
