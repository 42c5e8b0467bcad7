/*
 * Drives the deposit-limits editing window. Call opens a DepositLimitsForm over a shared
 * DepositLimitsBean, or brings an open one forward, then loads the common limits from the server
 * asynchronously. When the bean is personal, a second request fetches the player's own limits and
 * merges them into the common rows by payment system and currency. The bean's Save callback routes
 * to a default or a personal save, and each sends only rows marked as changed. Completion handlers
 * preselect the row for the payment system and currency given at construction, notify the bean,
 * and reload the owning report after a successful save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    internal class DepositLimitsActionLogic
    {
        private readonly IServer server;

        /// <summary>
        /// Shared state with the form; Save is wired in through the constructor so the form can
        /// start a save.
        /// </summary>
        private readonly DepositLimitsBean bean = new DepositLimitsBean();

        private readonly IReportContext reportContext;
        private readonly BLBaseGUID activePaymentSystemId;
        private readonly CurrencyCode activeCurrencyCode;

        /// <summary>
        /// Kept so a second Call reuses the open window instead of creating another.
        /// </summary>
        private DepositLimitsForm form;

        private DepositLimitsActionLogic(BLUser user, IServer server)
        {
            this.server = server;

            bean.User = user;
	        bean.Save = Save;
        }

        /// <summary>
        /// The payment system and currency only choose which row is preselected after loading;
        /// either may be null.
        /// </summary>
        public DepositLimitsActionLogic(BLBaseGUID paymentSystemId, CurrencyCode currencyCode, BLUser user, IServer server) : this(user, server)
        {
            activePaymentSystemId = paymentSystemId;
            activeCurrencyCode = currencyCode;
        }

        /// <summary>
        /// Chains with nulls, then takes the active keys from the given row when there is one.
        /// </summary>
        public DepositLimitsActionLogic(BLDepositLimits depositLimits, BLUser user, IServer server, IReportContext reportContext) : this(null, null, user, server)
        {
            this.reportContext = reportContext;
            if(depositLimits != null)
            {
                activePaymentSystemId = (BLBaseGUID)depositLimits.PaymentSystemType.Selected;
                activeCurrencyCode = depositLimits.CurrencyCode;
            }
        }

        /// <summary>
        /// Chains with a null user and no report context, so a successful save reloads no report.
        /// </summary>
        public DepositLimitsActionLogic(BLDepositLimits depositLimits, IServer server) : this(depositLimits, null, server, null)
        {
        }

        public void Call()
        {
            if (form != null && !form.IsDisposed)
            {
                form.BringToFront();

                return;
            }

            bean.FormatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);
            var admin = ServerManager.Instance.GetServer(server.ServerName).Admin;

            // Editing is enabled only when the server's admin is not IsFacesAdmin.
            bean.Editable = !admin.IsFacesAdmin;

            form = new DepositLimitsForm(bean);
            // Load is started before Show; its results arrive later through LoadingCompleted.
            Load();
            form.Show();
        }

        private void Load()
        {
            var filter = new BLDepositLimitsFilter(server);
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_DEPOSIT_LIMITS, server, new object[] { filter }, typeof(BLDepositLimitsEditable), LoadingCompleted);
        }

		/// <summary>
		/// Requests the limits of bean.User, so a user must be set; results go to the given
		/// handler.
		/// </summary>
		private void LoadPersonalDepositLimits(EventHandler<AsyncCallEventArgs> handler)
		{
			var filter = new BLDepositLimitsFilter(server);
			SimplifiedServiceCall.AsyncCall(
				MethodIdCM.GET_PLAYER_DEPOSIT_LIMITS,
				server,
				new object[] { TLConverter.PrepareGUIDArray(bean.User.Guid), filter },
				typeof(BLDepositLimitsEditable),
				handler);
		}

        private void Save()
        {
	        if (bean.IsPersonal) {
		        SavePersonal();
	        }
	        else {
		        SaveDefault();
	        }
        }

	    private void SaveDefault()
	    {
		    var changedLimits = new List<BLDepositLimitsEditable>();

		    // Edited values are copied onto each changed row's underlying editable record, which
		    // is what gets sent.
		    foreach (var limit in bean.Limits.Where(limit => limit.HasChanges))
		    {
			    var baseLimit = limit.BaseLimit;
			    baseLimit.MinSingleDepositAmount = limit.MinSingleDepositAmount;
			    baseLimit.MaxSingleDepositAmount = limit.MaxSingleDepositAmount;
			    baseLimit.DepositsNumberLimit = limit.DepositsNumberLimit;
			    baseLimit.DepositsAmountLimit = limit.DepositsAmountLimit;
			    baseLimit.LimitPeriod = limit.LimitPeriod;

			    changedLimits.Add(baseLimit);
		    }

		    // With no changed rows and no request to delete personal settings, success is reported
		    // at once without a server call.
		    if(CollectionUtils.IsEmpty(changedLimits) && !bean.DeletePersonalSettings)
		    {
				if (bean.OnSaveCompleted != null)
				{
					bean.OnSaveCompleted(true);
				}

				return;
			}

		    var transportSettings = TLConverter.PrepareBizObjectListToTransportArray<TDepositLimits, BLDepositLimitsEditable>(changedLimits);

		    SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_DEPOSIT_LIMITS, server, new object[] { transportSettings, bean.DeletePersonalSettings }, typeof(BLDepositLimits), SavingCompleted);
	    }

		private void SavePersonal()
		{
			var args = new BLSetPlayerDepositLimitsArgs(bean.User.Guid);

		    foreach (var limit in bean.Limits.Where(limit => limit.HasChanges))
		    {
		        BLDepositLimitsEditable baseLimit;

		        // A common limit is not overwritten for one player: a new personal record for the
		        // same payment system and currency is built instead, carrying the common record's
		        // Guid.
		        if (limit.BaseLimit.IsCommon)
		        {
		            baseLimit = new BLDepositLimitsEditable(bean.User, limit.PaymentSystemId, limit.CurrencyCode, server);
		            baseLimit.Guid = limit.BaseLimit.Guid;
		        }
		        else
		        {
                    baseLimit = limit.BaseLimit;
                }

		        baseLimit.MinSingleDepositAmount = limit.MinSingleDepositAmount;
		        baseLimit.MaxSingleDepositAmount = limit.MaxSingleDepositAmount;
		        baseLimit.DepositsNumberLimit = limit.DepositsNumberLimit;
		        baseLimit.DepositsAmountLimit = limit.DepositsAmountLimit;
		        baseLimit.LimitPeriod = limit.LimitPeriod;

			    // A row set back to default is sent for deletion rather than update.
			    if (limit.IsDefault)
			    {
				    args.Deletes.Add(baseLimit);
			    }
			    else
			    {
				    args.Updates.Add(baseLimit);
			    }

			    // The row is moved onto the new personal record so a later save updates that
			    // record instead of building another.
			    if (!ReferenceEquals(baseLimit, limit.BaseLimit))
			    {
			        limit.ChangeBaseLimit(baseLimit);
			    }
		    }

			SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PLAYER_DEPOSIT_LIMITS, server, new object[] { args.CreateTransport() }, typeof(BLDepositLimitsForPlayer), SavingCompleted);
		}

        private void LoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                // Replaces any earlier rows; each loaded record becomes one row.
                bean.Limits = new List<DepositLimitsBean.Limit>(eventArgs.Objects.Count);

			    foreach (BLDepositLimitsEditable depositLimit in eventArgs.Objects)
					{
                    var limit = new DepositLimitsBean.Limit(depositLimit);
                    bean.Limits.Add(limit);

                    if (limit.PaymentSystemId.Equals(activePaymentSystemId))
				    {
                        // Example: with rows P/USD then P/EUR and active system P, an active EUR
                        // selects P/EUR, while a null currency selects P/USD because it is the
                        // first P row.
                        if (limit.CurrencyCode.Equals(activeCurrencyCode)
                            || (activeCurrencyCode == null && bean.SelectedLimit == null))
                        {
                            bean.SelectedLimit = limit;
                        }
                    }
                }
            }

		    // In personal mode the second request takes over the load notification; otherwise the
		    // bean is notified here, failures included.
		    if (bean.IsPersonal && eventArgs.IsLoaded)
		    {
			    LoadPersonalDepositLimits(LoadingPersonalCompleted);
		    }

		    else if (bean.OnLoadCompleted != null)
		    {
			    bean.OnLoadCompleted(eventArgs.IsLoaded);
		    }
	    }

	    /// <summary>
	    /// Linear search by payment system and currency; returns null when no row matches.
	    /// </summary>
	    private DepositLimitsBean.Limit FindLimit(BLDepositLimitsEditable depositLimit)
	    {
		    foreach (var limit in bean.Limits)
		    {
			    if (limit.PaymentSystemId.Equals(depositLimit.PaymentSystemType.Selected)
			        && limit.CurrencyCode.Equals(depositLimit.Currency.Code))
			    {
				    return limit;
			    }
		    }

		    return null;
	    }

		private void LoadingPersonalCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			if (eventArgs.IsLoaded)
			{
				foreach (BLDepositLimitsEditable depositLimit in eventArgs.Objects)
				{
					var limit = FindLimit(depositLimit);

				    // Common records in the personal response are skipped because the common rows
				    // are already loaded.
				    if (!depositLimit.IsCommon)
				    {
				        // A personal limit with no common row gets a row of its own; otherwise it
				        // becomes the base of the existing row.
				        if (limit == null)
				        {
				            limit = new DepositLimitsBean.Limit(depositLimit);
				            bean.Limits.Add(limit);
				        }
				        else
				        {
					        limit.ChangeBaseLimit(depositLimit);
				        }

				        // Unlike the first pass, both payment system and currency must match for
				        // selection here.
				        if (limit.PaymentSystemId.Equals(activePaymentSystemId)
				            && limit.CurrencyCode.Equals(activeCurrencyCode))
				        {
					        bean.SelectedLimit = limit;
				        }
				    }
				}
			}

			if (bean.OnLoadCompleted != null)
			{
				bean.OnLoadCompleted(eventArgs.IsLoaded);
			}
		}

		private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			var isSucceed = eventArgs.IsLoaded;

			// The report is reloaded only on success and only when a report context was given.
			if (isSucceed && reportContext != null)
			{
				reportContext.ReloadReport();
			}

			if (bean.OnSaveCompleted != null)
			{
				bean.OnSaveCompleted(isSucceed);
			}
		}
    }
}
