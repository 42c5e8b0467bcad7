/*
 * Base for WinForms report controls that attach to a shared bar manager and popup menu, with a
 * helper that previews any printable component.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPrintingLinks;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraBars;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using DevExpress.XtraPrinting;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    public abstract class BaseReportControl : XtraUserControl
    {
        public abstract void SetMenu(BarManager barManager, PopupMenu popupMenu);

        /// <summary>
        /// Each call builds a new printing system and link, generates the document, then shows the
        /// preview dialog.
        /// </summary>
        protected static void PrintPreviewInWpf(IPrintable printable)
        {
            PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem()){Component = printable};
            link.CreateDocument(true);
            link.ShowPreviewDialog();
        }
    }
}
