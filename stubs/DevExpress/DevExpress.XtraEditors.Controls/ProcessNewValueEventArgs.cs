// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Text typed into a look-up editor matches no row; a handler may accept it.</summary>
    public class ProcessNewValueEventArgs : EventArgs
    {
        public ProcessNewValueEventArgs(object displayValue)
        {
            DisplayValue = displayValue;
        }

        public object DisplayValue { get; set; }

        public bool Handled { get; set; }
    }
}
