// Stand-in for the DevExpress type DevExpress.XtraEditors.TokenEditToken (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    /// <summary>A token: its shown description and its value.</summary>
    public class TokenEditToken
    {
        public TokenEditToken(string description) : this(description, description)
        {
        }

        public TokenEditToken(string description, object value)
        {
            Description = description;
            Value = value;
        }

        public string Description { get; set; }

        public object Value { get; set; }
    }
}
