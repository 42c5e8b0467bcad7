using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    /// <summary>
    /// A report view whose layout is saved and restored; ViewLayout tells that the layout changed.
    /// </summary>
    public interface IStoreLayoutReportView
    {
        event EventHandler<EventArgs> ViewLayout;

        IStoreLayout GetStoreLayout();

        void RestoreLayout(IStoreLayout storeLayout);
    }
}
