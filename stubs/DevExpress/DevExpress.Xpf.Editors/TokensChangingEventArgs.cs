// Stand-in for the DevExpress type DevExpress.Xpf.Editors.TokensChangingEventArgs (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Xpf.Editors
{
    /// <summary>Tokens are about to be added or removed; a handler may cancel.</summary>
    public class TokensChangingEventArgs : CancelEventArgs
    {

        public IList<object> RemovedTokens { get; set; } = new List<object>();

        /// <summary>Set to keep the tokens as they were.</summary>
        public bool IsCancel
        {
            get { return Cancel; }
            set { Cancel = value; }
        }
    }
}
