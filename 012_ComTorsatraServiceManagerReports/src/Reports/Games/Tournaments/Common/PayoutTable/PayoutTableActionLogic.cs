/*
 * Starts payout table editing windows. A subclass's Create(types) passes a feature map to the
 * protected Create, which filters the types by feature. That Create opens the one remaining type
 * directly or lets the user pick from a SelectForm. Create and Edit both build a PayoutTableForm,
 * and CreatePresenter picks the presenter by comparing the type with the server's payout structure
 * constants. CreatePresenter also wires the form's Save and Copy to that presenter and relays its
 * AfterSave. Both paths show the presenter, then the form, and only then load a new or existing
 * table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Fixed;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Float;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Windfall;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    /// <summary>
    /// Opens the payout table editor for a new or an existing table; subclasses supply the
    /// repository and the types that can be created.
    /// </summary>
    internal abstract class PayoutTableActionLogic
    {
        protected readonly IServer server;
        private readonly BLConstants constants;

        protected PayoutTableActionLogic(IServer server)
        {
            this.server = server;
            // The constants are taken once per instance from the session cache for this server and
            // used by every CreatePresenter call.
            constants = SessionDataCache.Instance[server].Constants;
        }

        /// <summary>
        /// Raised after every save attempt of a window opened here; the item is null when the save
        /// failed.
        /// </summary>
        public event Action<bool, BLPayoutTablesListItem> AfterSave;

        protected abstract BasePayoutTableRepository GetPayoutTableService();

        public abstract void Create(ICollection<BLBaseGUID> types);

        /// <summary>
        /// Only the types whose feature is on are offered: one opens its editor at once, several
        /// are offered in a list first, none does nothing.
        /// </summary>
        protected void Create(ICollection<BLBaseGUID> types, IDictionary<BLBaseGUID, FeatureKeys> typesToFeatureMap, string caption)
        {
            // Supplies the type names shown in the selection list; each allowed type must have an
            // entry in it.
            var payoutStructureTypes = AllDictionaries.Instance.GetDictionary("DYID_PAYOUT_STRUCTURE_TYPE", server);
            var allowedTypes = types
                .Where(type => FeatureManager.Instance.HasFeature(new Feature(typesToFeatureMap[type]), server))
                .ToList();

            // Example: for types A, B and C with only A's feature on, A's editor opens at once.
            // With A and C on, a list of two names is shown.
            if (allowedTypes.Count == 1)
            {
                Create(allowedTypes.First(), caption);
                return;
            }
            if (!allowedTypes.Any())
            {
                return;
            }

            SelectForm select = new SelectForm
            {
                Text = caption
            };
            // The chosen item is cast back to its combo item form to read the type key. This holds
            // because every item comes from CreateComboDictionaryItems below.
            select.Save += item => Create(((ComboDictionaryItem<BLBaseGUID>)item).Key, caption);
            var items = ComboHelper.CreateComboDictionaryItems<BLBaseGUID, string>(
                allowedTypes.ToDictionary(type => type, type => payoutStructureTypes[type]));
            select.AddItems(items.Items.ToList());
            select.Show();
        }

        private void Create(BLBaseGUID type, string caption)
        {
            var form = new PayoutTableForm
            {
                Text = $@"{caption}: "
            };
            var presenter = CreatePresenter(type, form);
            presenter.Show();
            form.Show();
            presenter.Create();
        }

        public void Edit(BLBaseGUID type, BLBaseGUID payoutTableId)
        {
            var form = new PayoutTableForm
            {
                Text = $@"{Resources.EDIT_PAYOUT_TABLE}: "
            };
            var presenter = CreatePresenter(type, form);
            presenter.Show();
            form.Show();
            presenter.Edit(payoutTableId);
        }

        /// <exception cref="TorsatraException">The type has no editor.</exception>
        private BasePayoutTablePresenter CreatePresenter(BLBaseGUID type, PayoutTableForm form)
        {
            var types = constants.PayoutStructureTypes;
            BasePayoutTablePresenter presenter;
            // Types are matched with Equals against the server constants. A type matching none of
            // the three throws below.
            if (type.Equals(types.CashByPlace))
            {
                // Each presenter gets a new view wrapping the same form and a fresh repository
                // from GetPayoutTableService.
                presenter = new FloatPayoutTablePresenter(new FloatPayoutTableView(form), GetPayoutTableService(), server);
            }
            else if (type.Equals(types.TicketsByPrizePool))
            {
                presenter = new FixedPayoutTablePresenter(new FixedPayoutTableView(form), GetPayoutTableService(), server);
            }
            else if (type.Equals(types.Windfall))
            {
                presenter = new WindfallPayoutTablePresenter(new WindfallPayoutTableView(form), GetPayoutTableService(), server);
            }
            else
            {
                throw new TorsatraException($"Unknown payout structure type: {type}");
            }

            // Only Save and Copy are wired here, so the form's buttons run the presenter's logic.
            form.Save = presenter.Save;
            form.Copy = presenter.Copy;
            // The lambda reads AfterSave when the presenter raises its event, so handlers added
            // later still receive results from windows that are already open.
            presenter.AfterSave += (isLoaded, payoutTable) => AfterSave?.Invoke(isLoaded, payoutTable);
            return presenter;
        }
    }
}
