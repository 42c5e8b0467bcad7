// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Shows error icons with their texts beside controls.</summary>
    public class DXErrorProvider : Component, ISupportInitialize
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
            errorTypes[control] = errorType;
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

        private readonly Dictionary<Control, ErrorType> errorTypes = new Dictionary<Control, ErrorType>();

        /// <summary>Whether a control of the container shows an error.</summary>
        public bool HasErrors => ControlsWithErrors().Any();

        /// <summary>Whether a control shows an error set with the type <paramref name="errorType"/> (untyped errors count as <see cref="ErrorType.Default"/>).</summary>
        public bool HasErrorsOfType(ErrorType errorType)
        {
            return ControlsWithErrors().Any(control => (errorTypes.TryGetValue(control, out var type) ? type : ErrorType.Default) == errorType);
        }

        private IEnumerable<Control> ControlsWithErrors()
        {
            var stack = new Stack<Control>();
            if (provider.ContainerControl != null) stack.Push(provider.ContainerControl);
            while (stack.Count > 0)
            {
                var control = stack.Pop();
                if (!string.IsNullOrEmpty(provider.GetError(control))) yield return control;
                foreach (Control child in control.Controls) stack.Push(child);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
