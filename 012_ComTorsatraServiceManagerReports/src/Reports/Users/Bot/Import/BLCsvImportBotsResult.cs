/*
 * Wraps the server's reply to a bot CSV import. The returned bots become `BLBotPerson` objects,
 * and the optional validation result is exposed through `ICSVValidationResult`. The reply is read
 * once in the constructor, and the properties then only read the stored values.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Import;

using System.Collections.Generic;
using BizLogic;
using Reports.Users.Bot.SummaryInfo;
using TransportLayer;
using Users.Common.UploadCSVFile;

internal class BLCsvImportBotsResult : ICSVValidationResult
{
    /// <summary>
    /// The initializer gives an empty list, so `Bots` never returns null.
    /// </summary>
    private readonly List<BLBotPerson> bots = new List<BLBotPerson>();
    private readonly BLCsvValidationResult validationResult;

    public BLCsvImportBotsResult(TCsvImportBotsResult result, IServer server)
    {
        var responseBots = result.bots;
        // The bot list is filled only when the response holds bots; otherwise bots stays empty.
        if (!Utils.CollectionUtils.IsEmpty(responseBots))
        {
            // Presized to the number of bots in the response before they are added.
            bots = new List<BLBotPerson>(responseBots.Length);
            foreach (var t in responseBots)
                bots.Add(new BLBotPerson(t, server));
        }

        // With no validation result in the reply, the field stays null and the interface members
        // below fall back.
        if (result.validationResult != null)
            validationResult = new BLCsvValidationResult(result.validationResult, server);
    }

    #region Properties

    /// <summary>
    /// Empty when the response held no bots.
    /// </summary>
    public ICollection<BLBotPerson> Bots => bots.AsReadOnly();

    /// <summary>
    /// Null when the reply carried no validation result.
    /// </summary>
    ICollection<BLCsvValidationComment> ICSVValidationResult.Comments => validationResult?.Comments;

    /// <summary>
    /// True when there is no validation result or its `Success` is true; false only for a result
    /// whose `Success` is false.
    /// </summary>
    bool ICSVValidationResult.Success => validationResult is not { Success: false };

    #endregion
}
