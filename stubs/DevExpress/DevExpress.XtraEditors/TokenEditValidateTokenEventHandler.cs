// Stand-in for the DevExpress type DevExpress.XtraEditors.TokenEditValidateTokenEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    public delegate void TokenEditValidateTokenEventHandler(object sender, TokenEditValidateTokenEventArgs e);
}
