/*
 * Keys for the player field a query filter matches: email, login, nickname, short id or sender
 * name, in plain, history, clan and session variants.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common.UploadFilter
{
    public enum QueryFilterTypeKey
    {
        PlayerEmail,

        PlayerNickname,

        PlayerLogin,

        PlayerShortId,

        ClanMemberLogin,

        HistoryGamerNickname,

        HistoryGamerLogin,

        GamerLogin,

        GamerNickname,

        LoggedSessionPlayerLogin,

        GamerShortId,

        HistoryGamerShortId,

        ChatMessageSenderName
    }
}
