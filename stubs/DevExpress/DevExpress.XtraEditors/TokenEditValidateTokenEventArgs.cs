// Stand-in for the DevExpress type DevExpress.XtraEditors.TokenEditValidateTokenEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraEditors
{
    /// <summary>A typed token to accept (IsValid) or not; its description may be changed.</summary>
    public class TokenEditValidateTokenEventArgs : EventArgs
    {
        public TokenEditValidateTokenEventArgs(string description)
        {
            Description = description;
        }

        public string Description { get; set; }

        public object Value { get; set; }

        public bool IsValid { get; set; }
    }
}
