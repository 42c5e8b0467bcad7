// Stand-in for the DevExpress type DevExpress.XtraPrinting.PrintableComponentLink (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    /// <summary>Prints a printable component: here the control is drawn onto the printed page.</summary>
    public class PrintableComponentLink : Component
    {
        public PrintableComponentLink(PrintingSystem printingSystem)
        {
            PrintingSystem = printingSystem;
        }

        public PrintingSystem PrintingSystem { get; }

        public IPrintable Component { get; set; }

        public void CreateDocument()
        {
        }

        public void CreateDocument(bool buildPagesInBackground)
        {
            CreateDocument();
        }

        public void ShowPreviewDialog()
        {
            ShowPreview();
        }

        /// <summary>Shows the print preview of the component's control.</summary>
        public void ShowPreview()
        {
            if (!(Component is Control control)) return;
            using (var document = new PrintDocument())
            {
                document.PrintPage += (s, e) =>
                {
                    using (var bitmap = new System.Drawing.Bitmap(control.Width, control.Height))
                    {
                        control.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, control.Width, control.Height));
                        e.Graphics.DrawImage(bitmap, e.MarginBounds.Location);
                    }
                };
                using (var preview = new PrintPreviewDialog { Document = document })
                    preview.ShowDialog();
            }
        }
    }
}
