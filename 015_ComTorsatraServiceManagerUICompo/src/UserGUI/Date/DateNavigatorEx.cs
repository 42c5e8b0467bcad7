namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    /// <summary>
    /// The month calendar under the date field of DateTimeView.
    /// </summary>
    public class DateNavigatorEx : DevExpress.Xpf.Editors.DateNavigator.DateNavigator
    {
    }
}
