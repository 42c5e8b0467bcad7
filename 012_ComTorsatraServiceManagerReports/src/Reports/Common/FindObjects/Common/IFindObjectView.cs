/*
 * Defines the view of a search dialog. The presenter reads ObjectType and Mask, switches actions
 * on through write-only flags, and wires Find, Delete, EditValueChanged and IsSelected as
 * callbacks. Results go back through SetResult, header and footer text, and ShowInfo, ShowError
 * and HideError.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
    interface IFindObjectView
    {
        string ObjectType { get; }
        string Mask { get; set; }
        /// <summary>
        /// The flags and callbacks can only be set, so the view cannot report them back to the
        /// presenter.
        /// </summary>
        bool FindEnabled { set; }
        bool AllowFind { set; }
        bool AllowDelete { set; }
        bool AllowView { set; }
        bool AllowEdit { set; }

        void ShowInfo(string info, bool showIcon);
        void ShowError(string error);
        void HideError();

        void SetResult<T>(IReadOnlyList<T> objects);

        string ResultHeaderInfo { set; }
        string ResultFooterInfo { set; }

        System.Action Find { set; }
        System.Action Delete { set; }
        System.Action EditValueChanged { set; }
        System.Func<bool> IsSelected { set; }
    }
}
