// Stand-in for the DevExpress type DevExpress.XtraEditors.TokenEditTokenCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors
{
    /// <summary>The tokens of a token editor.</summary>
    public class TokenEditTokenCollection : Collection<TokenEditToken>
    {
        public void AddRange(IEnumerable<TokenEditToken> tokens)
        {
            foreach (var token in tokens) Add(token);
        }
    }
}
