/*
 * Message editor contract. It holds the text and template id, three target-kind flags, status and
 * error flags, a URL and a link name, and a read-only TargetIsFilled that the implementer
 * computes. Its methods check the tournament link, switch default-language mode, and show or hide
 * the SMS counter and template id field.
 */
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    interface IMessage
    {
        string MessageText { get; set; }
        string TemplateId { get; set; }

        bool TargetIsUrl { get; set; }
        bool TargetIsTournament { get; set; }
        bool TargetIsSetting { get; set; }
        bool FindObjectHasCorrectStatus { get; set; }
        bool MessageHasError { get; set; }
        bool TargetIsFilled { get; }
        string Url { get; set; }
        bool TournamentLinkIsValid();
        string LinkName { get; set; }
        void SetLanguage(bool isDefault);
        void ShowCharsSmsCounter(bool show);
        void SetTemplateIdVisible(bool visible);
    }
}
