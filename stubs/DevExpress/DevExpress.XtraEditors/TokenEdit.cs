// Stand-in for the DevExpress type DevExpress.XtraEditors.TokenEdit (not served here), written from the callers in this tree: called members only.
using System;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Edits a list of tokens as text: the typed text split by the separators, each part validated,
    /// becomes the tokens; the edit value is the tokens' values joined by the first separator.</summary>
    public class TokenEdit : TextEdit
    {
        public new RepositoryItemTokenEdit Properties => (RepositoryItemTokenEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTokenEdit();
        }

        private string Separator => Properties.Separators.FirstOrDefault() ?? ",";

        protected override void OnValidated(EventArgs e)
        {
            var separators = Properties.Separators.Count > 0 ? Properties.Separators.ToArray() : new[] { "," };
            Properties.Tokens.Clear();
            foreach (var part in (Text ?? string.Empty).Split(separators, StringSplitOptions.RemoveEmptyEntries))
            {
                var args = new TokenEditValidateTokenEventArgs(part);
                if (Properties.RaiseValidateToken(args)) Properties.Tokens.Add(new TokenEditToken(args.Description, args.Value ?? args.Description));
            }
            EditValue = string.Join(Separator + " ", Properties.Tokens.Select(t => t.Value));
            base.OnValidated(e);
        }

        /// <summary>The text being typed, not yet a token.</summary>
        public string EditText => MaskBox.Text;
    }
}
