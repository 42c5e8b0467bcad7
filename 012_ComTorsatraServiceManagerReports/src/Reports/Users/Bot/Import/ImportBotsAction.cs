/*
 * Server-tree action, under the import-bots admin permission, that opens the bot CSV import dialog
 * for the chosen server.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Import;

using BizLogic;
using DictionaryNames;
using Registrators;
using ReportsBase;

internal class ImportBotsAction : ServerTreeAction
{
    public override string GetCaption()
    {
        return OtherDictionary.IMPORT_BOTS;
    }

    protected override string Permission => AdminPermission.IMPORT_BOTS;

    /// <summary>
    /// Only creates and runs the import logic for this server; the dialog does the rest.
    /// </summary>
    protected override void Execute(IServer server)
    {
        new ImportBotsActionLogic(server).Call();
    }
}
