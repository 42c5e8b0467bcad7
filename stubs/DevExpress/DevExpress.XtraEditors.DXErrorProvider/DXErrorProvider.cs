// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Shows error icons with their texts beside controls.</summary>
    public class DXErrorProvider : Component
    {
        private readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXErrorProvider()
        {
        }

        public DXErrorProvider(IContainer container)
        {
            container?.Add(this);
        }

        public ContainerControl ContainerControl
        {
            get { return provider.ContainerControl; }
            set { provider.ContainerControl = value; }
        }

        public void SetError(Control control, string errorText)
        {
            provider.SetError(control, errorText ?? string.Empty);
        }

        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            SetError(control, errorText);
        }

        public string GetError(Control control)
        {
            return provider.GetError(control);
        }

        public void ClearErrors()
        {
            provider.Clear();
        }

        /// <summary>The icon shown for an error type.</summary>
        public static Image GetErrorIconInternal(ErrorType errorType)
        {
            switch (errorType)
            {
                case ErrorType.Information: return SystemIcons.Information.ToBitmap();
                case ErrorType.Warning: return SystemIcons.Warning.ToBitmap();
                default: return SystemIcons.Error.ToBitmap();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) provider.Dispose();
            base.Dispose(disposing);
        }
    }
}
