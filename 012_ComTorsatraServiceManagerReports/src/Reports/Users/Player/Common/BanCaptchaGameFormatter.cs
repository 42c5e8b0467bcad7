/*
 * Turns the game link shown for a captcha ban into display text. Tournament caption data is handed
 * to the tournament caption formatter with the report's server format provider. Table info becomes
 * an optional game-session line followed by a table line. BanCaptchaTableInfo is the immutable
 * carrier for the table case.
 */
using System.Text;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common
{
    class BanCaptchaGameFormatter : StringValuePropertyFormatter<LinkValue>
    {
        #region IValuePropertyFormatter<LinkValue> Members

        public override string Format(LinkValue game, BLReportBase context)
        {
            StringBuilder result = new StringBuilder();

            // A Value of any other type matches no case, so the result is an empty string.
            switch (game.Value)
            {
                case TournamentCaptionData tournament:
                    result.Append(TournamentCaptionDataObjectFormatter.Format(tournament, context.ServerFormatProvider));
                    break;
                case BanCaptchaTableInfo info:
                    // With no game session id only one line is written, e.g. "Table Red 5" for a
                    // table named "Red 5".
                    if (info.GameSessionId != null)
                        result.AppendLine($"Game session #{info.GameSessionId.ToShortString()}");
               
                    result.Append($"Table {info.TableName}");
                    break;
            }

            return result.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Immutable pair built by callers for the table case of the formatter above; GameSessionId may
    /// be null.
    /// </summary>
    public class BanCaptchaTableInfo
    {
        public BanCaptchaTableInfo(BLBaseGUID gameSessionId, string tableName)
        {
            GameSessionId = gameSessionId;
            TableName = tableName;
        }

        public BLBaseGUID GameSessionId { get; }
        public string TableName { get; }
    }
}
