namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// A view model that loads its data when its window is loaded.
    /// </summary>
    public interface ILoadViewModel
    {
        void Load();
    }
}
