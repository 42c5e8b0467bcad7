// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemTokenEdit (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a token editor: its tokens, separators and how tokens are entered.</summary>
    public class RepositoryItemTokenEdit : RepositoryItemTextEdit
    {
        public TokenEditTokenCollection Tokens { get; } = new TokenEditTokenCollection();

        public List<string> Separators { get; } = new List<string>();

        public TokenEditAutoHeightMode AutoHeightMode { get; set; }

        public TokenEditDropDownShowMode DropDownShowMode { get; set; }

        public TokenEditMode EditMode { get; set; }

        public int MaxExpandLines { get; set; }

        public bool PopupSizeable { get; set; }

        public TokenEditTokenPopupateMode TokenPopulateMode { get; set; }

        public event TokenEditValidateTokenEventHandler ValidateToken;

        /// <summary>Asks ValidateToken about a typed description; true when it is accepted.</summary>
        internal bool RaiseValidateToken(TokenEditValidateTokenEventArgs e)
        {
            ValidateToken?.Invoke(this, e);
            return e.IsValid;
        }
    }
}
