// Stand-in for the DevExpress type DevExpress.Xpf.RichEdit.Services.SpellCheckService (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.RichEdit.Services
{
    /// <summary>The spell checking of a rich text editor.</summary>
    public class SpellCheckService : DependencyObject
    {
        public bool EnableWavyUnderlines { get; set; } = true;
    }
}
