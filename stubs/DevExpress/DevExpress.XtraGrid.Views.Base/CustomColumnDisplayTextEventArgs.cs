// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Lets the text shown for a cell be set.</summary>
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
    }
}
