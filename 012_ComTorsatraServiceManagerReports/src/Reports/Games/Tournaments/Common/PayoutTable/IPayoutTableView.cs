/*
 * View contract for a payout table editor: it holds a name, takes its presenter, is initialised
 * from a payout table, shows itself, exposes its form, and receives the results of loading a
 * table, loading payout table names keyed by id, and saving.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    internal interface IPayoutTableView
    {
        string Name { get; set; }

        void OnLoad(bool isLoaded, BLBasePayoutTable payoutTable);

        void Init(BLBasePayoutTable payoutTable);

        void OnSave(bool isLoaded);

        void Show();

        PayoutTableForm Form { get; }

        void OnLoadPayoutTables(bool isLoaded, IDictionary<BLBaseGUID, string> payoutTables);

        void SetPresenter(BasePayoutTablePresenter presenter);
    }
}
