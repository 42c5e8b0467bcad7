// Stand-in for the DevExpress type DevExpress.Xpf.Bars.PopupMenuManager (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Xpf.Bars
{
    /// <summary>Closes the open bar menus; a menu being shown registers its closing here.
    /// Holds no WPF type, so WinForms code may call it where WPF does not run.</summary>
    public static class PopupMenuManager
    {
        internal static event Action CloseAll;

        public static void CloseAllPopups()
        {
            CloseAll?.Invoke();
        }
    }
}
