/*
 * Hands a bound command true when the popup closed in Normal mode and false for any other close
 * mode.
 */
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.EventArgsConverters
    {
    public class PopupClosedEventArgsConverter : EventArgsConverterBase<ClosePopupEventArgs>
        {
        protected override object Convert( object sender, ClosePopupEventArgs args )
            {
            return args.CloseMode == PopupCloseMode.Normal;
            }
        }
    }
