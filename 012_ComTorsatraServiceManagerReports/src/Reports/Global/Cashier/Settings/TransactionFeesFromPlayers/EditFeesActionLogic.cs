/*
 * Drives the fee-editing form by filling an EditFeesBean with lookup dictionaries and with
 * delegates bound to this instance's private methods, then showing EditFeesForm on it. Fee ranges
 * load asynchronously through TransactionFeesFromPlayersRepository: the player's own ranges, plus
 * the common ranges (requested with a null user) when a player is given. The form holds all
 * currencies in one flat bean.FeeSettings list, which is regrouped by currency and sorted before
 * validating, adding a range or saving. After a successful save or reset, the fees are reloaded
 * and the owning report, if any, is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
	/// <summary>
    /// Logic of the action button.
    /// </summary>
    internal class EditFeesActionLogic
    {
	    /// <summary>
	    /// Required gap between one range's upper bound and the next range's lower bound in the
	    /// same currency, so an upper bound of 100 must be followed by exactly 100.01.
	    /// </summary>
	    private const decimal DEPOSIT_RANGES_DIFFERENCE = 0.01m;

		private readonly ServerDictionaries serverDictionaries;
		private readonly TransactionFeesFromPlayersRepository transactionFeesFromPlayersRepository;
		private readonly IServer server;
		private readonly IReportContext reportContext;
		private readonly EditFeesBean bean;
        private readonly BLUser user;

        /// <summary>
        /// Shared setup for both public constructors. A null user means the common fees are edited
        /// and no player login is set.
        /// </summary>
        private EditFeesActionLogic(BLUser user, IServer server)
        {
			serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
			transactionFeesFromPlayersRepository = new TransactionFeesFromPlayersRepository(server);
            this.user = user;
	        this.server = server;
			bean = new EditFeesBean();
            if (user != null)
            {
                bean.PlayerLogin = user.Name;
            }
            bean.PercentMask = LocalValidityMasks.Percent;
            bean.PaymentSystemChanged = LoadFees;
	        bean.Validate = Validate;
	        bean.AddRange = AddRange;
	        bean.DeleteRange = DeleteRange;
			bean.Reset = Reset;
			bean.Save = Save;
        }

	    /// <summary>
	    /// For initialization from GUI.
	    /// </summary>
	    public EditFeesActionLogic(BLTransactionFeeFromPlayers transactionFeeFromPlayers,
		    IReportContext reportContext) : this(transactionFeeFromPlayers.User, transactionFeeFromPlayers.Server)
	    {
		    // Used by ReloadReport after a successful save or reset; the external constructor
		    // leaves it null, so no report is reloaded there.
		    this.reportContext = reportContext;
			bean.OperationTypeId = (BLBaseGUID)transactionFeeFromPlayers.OperationType.Selected;
			bean.PaymentSystemId = (BLBaseGUID)transactionFeeFromPlayers.PaymentSystem.Selected;
	    }

	    /// <summary>
	    /// For external call to the form.
	    /// </summary>
	    public EditFeesActionLogic(BLBaseGUID initialPaymentSystem, BLBaseGUID initialOperationType, IServer server)
			: this(null, server)
	    {        
		    bean.OperationTypeId = initialOperationType;
		    bean.PaymentSystemId = initialPaymentSystem;
	    }

	    public void Call()
	    {
			// Both lookup dictionaries are set before the form is built on the bean, while fee
			// data arrives asynchronously after the form is shown.
			bean.PaymentSystems = serverDictionaries.GetDictionary("SYNTH_PAYMENT_SYSTEMS");
			bean.OperationTypes = serverDictionaries.GetDictionary("DYID_TRANSACTION_OPERATIONS");
			var form = new EditFeesForm(bean);
		    form.Show();
		    // The first load also stores PaymentSystemsConfig; later reloads through LoadFees
		    // replace only the fee list.
		    Load(SetPaymentSystemsConfigAndFees, bean.UpdateGUIAfterLoading);
	    }

	    /// <summary>
	    /// Because this is async void, exceptions are caught here and passed to MessageHelper. The
	    /// callbacks run only after every request finishes, and onCompleteLoadAll gets true only
	    /// when each request reported IsLoaded.
	    /// </summary>
	    private async void Load(Action<AsyncCallEventArgs> onCompleteLoadFees,
		    Action<bool> onCompleteLoadAll)
	    {
		    try
		    {
			    Task<AsyncCallEventArgs> userTransactionFeesTask = GetTransactionFeesForEdit();
			    List<Task> tasks = new List<Task> {userTransactionFeesTask};
			    Task<AsyncCallEventArgs> commonTransactionFeesTask = null;

			    if (user != null)
			    {
				    commonTransactionFeesTask = GetTransactionFeesForEdit(null);
					tasks.Add(commonTransactionFeesTask);
			    }

			    await Task.WhenAll(tasks);

			    AsyncCallEventArgs userTransactionFeesArgs = userTransactionFeesTask.Result;
				onCompleteLoadFees(userTransactionFeesArgs);
				bool isLoaded = userTransactionFeesArgs.IsLoaded;

				if (commonTransactionFeesTask != null)
				{
					AsyncCallEventArgs commonTransactionFeesArgs = commonTransactionFeesTask.Result;
					SetCommonFees(commonTransactionFeesArgs);
					isLoaded = isLoaded && commonTransactionFeesArgs.IsLoaded;
				}

				onCompleteLoadAll(isLoaded);
		    }
		    catch (Exception e)
		    {
			    MessageHelper.ProcessError(e);
		    }
	    }

		/// <summary>
		/// Bound to PaymentSystemChanged, it reloads fees for the bean's current payment system and
		/// operation type.
		/// </summary>
		private void LoadFees()
		{
			Load(SetFees, bean.UpdateGUIAfterFeesLoading);
		}

	    private Task<AsyncCallEventArgs> GetTransactionFeesForEdit(BLUser user)
		{
			return transactionFeesFromPlayersRepository.GetTransactionFeesForEdit(user, bean.PaymentSystemId, 
                bean.OperationTypeId);
        }

        private Task<AsyncCallEventArgs> GetTransactionFeesForEdit()
        {
            return GetTransactionFeesForEdit(user);
        }

		/// <summary>
		/// Uses the first BLTransactionFees in the response; if there is none, First throws and the
		/// catch in Load handles it.
		/// </summary>
		private void SetPaymentSystemsConfigAndFees(AsyncCallEventArgs args)
	    {
		    BLTransactionFees transactionFees =
			    args.Objects.Cast<BLTransactionFees>().First();
			SetFees(transactionFees);
		    bean.PaymentSystemsConfig = transactionFees.PaymentSystems;
	    }

	    /// <summary>
	    /// Rebuilds CommonFeeSettings on each load, keyed by currency, with ranges in server order;
	    /// for example, fees USD, EUR, USD give USD two items and EUR one.
	    /// </summary>
	    private void SetCommonFees(AsyncCallEventArgs args)
	    {
	        var transactionFees = args.Objects.Cast<BLTransactionFees>().First();
            bean.CommonFeeSettings = new Dictionary<CurrencyCode, ICollection<BLTransactionFeeSettings>>();

	        //For each currency, create a common fee ranges collection
            foreach (BLTransactionFeeSettings transactionFeeSettings in transactionFees.Fees)
	        {
	            ICollection<BLTransactionFeeSettings> currencyFees;
	            if (bean.CommonFeeSettings.ContainsKey(transactionFeeSettings.CurrencyCode))
	            {
	                currencyFees = bean.CommonFeeSettings[transactionFeeSettings.CurrencyCode];
	            }
	            else
	            {
	                currencyFees = new List<BLTransactionFeeSettings>();
	                bean.CommonFeeSettings.Add(transactionFeeSettings.CurrencyCode, currencyFees);
	            }
	            currencyFees.Add(transactionFeeSettings);
	        }
	    }

	    private void SetFees(AsyncCallEventArgs args)
	    {
		    BLTransactionFees transactionFees =
			    args.Objects.Cast<BLTransactionFees>().First();
			SetFees(transactionFees);
	    }

	    /// <summary>
	    /// Uses a new list so adding or removing ranges leaves the loaded collection unchanged,
	    /// though the setting objects are the same instances.
	    /// </summary>
	    private void SetFees(BLTransactionFees transactionFees)
	    {
			bean.FeeSettings = new List<BLTransactionFeeSettings>(transactionFees.Fees);
			bean.LastChangedDate = transactionFees.ModificationDate;
	    }

	    /// <summary>
	    /// Returns null when every currency group passes; otherwise returns the first failure
	    /// found.
	    /// </summary>
	    private EditFeesBean.ValidationResult Validate()
	    {
		    //Do validation independently for each currency
		    return PrepareTransactionFeeSettings().Values.Select(Validate).FirstOrDefault(result => result != null);
	    }

	    /// <summary>
	    /// Checks one sorted currency group. The first range must start at 0 (a null lower bound
	    /// counts as 0), each non-last range needs lower &lt;= upper, neighbours must join with
	    /// exactly the 0.01 gap, and the last range must be open-ended. For example, [0..100],
	    /// [100.01..open] passes, while [0..100], [100.02..open] fails with LowerBound on the
	    /// second. Groups always hold at least one item, so First and Last exist.
	    /// </summary>
	    [SuppressMessage("ReSharper", "PossibleInvalidOperationException")]
	    private static EditFeesBean.ValidationResult Validate(ICollection<BLTransactionFeeSettings> settingsCollection)
	    {
		    LinkedList<BLTransactionFeeSettings> settings = new LinkedList<BLTransactionFeeSettings>(settingsCollection);
		    BLTransactionFeeSettings first = settings.First.Value;
		    if (first.LowerBound.GetValueOrDefault() != 0)
		    {
			    return new EditFeesBean.ValidationResult(EditFeesBean.ErrorType.LowerBound, first);
		    }
            BLTransactionFeeSettings last = settings.Last.Value;
		    foreach (BLTransactionFeeSettings transactionFee in settings)
		    {
			    if (transactionFee != last && transactionFee.LowerBound > transactionFee.UpperBound)
			    {
			        return new EditFeesBean.ValidationResult(EditFeesBean.ErrorType.UpperBound, transactionFee);
                }
                LinkedListNode<BLTransactionFeeSettings> nextLinkedTransactionFee = settings.Find(transactionFee).Next;
			    if (nextLinkedTransactionFee != null)
			    {
				    BLTransactionFeeSettings nextTransactionFee = nextLinkedTransactionFee.Value;
				    if (nextTransactionFee.LowerBound == null && transactionFee.UpperBound == null)
				    {
					    return new EditFeesBean.ValidationResult(EditFeesBean.ErrorType.UpperBound, transactionFee);
				    }
				    if (transactionFee.UpperBound == null)
				    {
					    return new EditFeesBean.ValidationResult(EditFeesBean.ErrorType.UpperBound, transactionFee);
				    }
				    if (nextTransactionFee.LowerBound == null)
				    {
					    return new EditFeesBean.ValidationResult(EditFeesBean.ErrorType.LowerBound, nextTransactionFee);
				    }
				    // Both bounds are set here, so any other gap, including an overlap, flags the
				    // next range.
				    if (nextTransactionFee.LowerBound - transactionFee.UpperBound != DEPOSIT_RANGES_DIFFERENCE)
				    {
					    return new EditFeesBean.ValidationResult(EditFeesBean.ErrorType.LowerBound, nextTransactionFee);
				    }
			    }
			    // A null MaxFee skips this check, as does a zero flat fee.
			    if (transactionFee.FlatFee != 0 && transactionFee.MaxFee != null
			                                    && transactionFee.FlatFee > transactionFee.MaxFee)
			    {
				    return new EditFeesBean.ValidationResult(EditFeesBean.ErrorType.FlatFee, transactionFee);
			    }
			    if (transactionFee.MinFee != null && transactionFee.MaxFee != null
			                                      && transactionFee.MinFee > transactionFee.MaxFee)
			    {
				    return new EditFeesBean.ValidationResult(EditFeesBean.ErrorType.FeeRange, transactionFee);
			    }
		    }
		    if (last.UpperBound != null)
		    {
			    return new EditFeesBean.ValidationResult(EditFeesBean.ErrorType.UpperBound, last);
		    }
		    return null;
	    }
	    
        /// <summary>
        /// Appends an empty range in bean.CurrencyCode. In an existing currency it starts 0.01
        /// above the highest range's upper bound, so after [0..250] it gets 250.01; if that bound
        /// is null, no lower bound is set.
        /// </summary>
        private void AddRange()
	    {
		    CurrencyCode selectedCurrency = bean.CurrencyCode;
		    var settings = PrepareTransactionFeeSettings();
		    BLTransactionFeeSettings newTransactionFeeSettings = new BLTransactionFeeSettings(selectedCurrency);
		    //Currency group already exists
		    if (settings.ContainsKey(selectedCurrency))
		    {
			    List<BLTransactionFeeSettings> currencyGroup = settings[selectedCurrency];
			    // The copy is taken before the new item is added, so Last is the previous highest
			    // range.
			    LinkedList<BLTransactionFeeSettings> settingsAsLinkedList = new LinkedList<BLTransactionFeeSettings>(currencyGroup);
			    currencyGroup.Add(newTransactionFeeSettings);
			    if (bean.FeeSettings.Any())
			    {
					BLTransactionFeeSettings lastTransactionFeeSettings = settingsAsLinkedList.Last.Value;
					decimal? lastUpperBound = lastTransactionFeeSettings.UpperBound;
				    if (lastTransactionFeeSettings.CurrencyCode.Equals(selectedCurrency) && lastUpperBound != null)
				    {
					    newTransactionFeeSettings.LowerBound = lastUpperBound + DEPOSIT_RANGES_DIFFERENCE;
				    }
			    }
		    }
		    //Currency group doesn't exist yet
		    else
		    {
			    settings.Add(selectedCurrency, new List<BLTransactionFeeSettings>{newTransactionFeeSettings});
		    }
		    // Rebuilds the flat list from the groups, so ranges end up grouped by currency, each
		    // existing group sorted, with the new range at the end of its group.
		    bean.FeeSettings.Clear();
		    foreach (var transactionFees in settings.Values)
		    {
			    bean.FeeSettings.AddRange(transactionFees);
		    }
	    }

	    /// <summary>
	    /// Neighbours come from flat list order. If the deleted item is first, the next item's
	    /// lower bound is cleared; if it is last, the previous item's upper bound is cleared. At a
	    /// currency boundary, only the neighbour sharing the deleted item's currency is opened.
	    /// Inside one currency the gap closes: deleting [100.01..200] from [0..100], [100.01..200],
	    /// [200.01..open] sets the first upper bound to 200.00.
	    /// </summary>
	    private void DeleteRange(BLTransactionFeeSettings transactionFeeSettings)
	    {
		    LinkedList<BLTransactionFeeSettings> feeSettings =
			    new LinkedList<BLTransactionFeeSettings>(bean.FeeSettings);
			LinkedListNode<BLTransactionFeeSettings> node = feeSettings.Find(transactionFeeSettings);
		    LinkedListNode<BLTransactionFeeSettings> previousNode = node.Previous;
		    LinkedListNode<BLTransactionFeeSettings> nextNode = node.Next;
		    if (previousNode != null || nextNode != null)
		    {
			    if (previousNode == null)
			    {
				    nextNode.Value.LowerBound = null;
			    }
			    else if (nextNode == null)
			    {
				    previousNode.Value.UpperBound = null;
			    }
			    else if (!previousNode.Value.CurrencyCode.Equals(nextNode.Value.CurrencyCode))
			    {
				    // The previous item becomes the last of its currency, so it is made open-ended;
				    // the next item becomes the first of its currency and starts at 0.
				    if (previousNode.Value.CurrencyCode.Equals(transactionFeeSettings.CurrencyCode))
				    {
					    previousNode.Value.UpperBound = null;
				    }
				    else if (nextNode.Value.CurrencyCode.Equals(transactionFeeSettings.CurrencyCode))
				    {
					    nextNode.Value.LowerBound = null;
				    }
			    }
			    else
			    {
			        BLTransactionFeeSettings next = nextNode.Value;
			        BLTransactionFeeSettings previous = previousNode.Value;
			        if (nextNode.Next == null)
			        {
			            //Fix avoid wrong upper bound of deleted item
			            next.UpperBound = null;
			        }
			        // The next lower bound takes precedence; only when it is null is it moved to
			        // follow the previous upper bound, so 100 gives 100.01.
			        if (next.LowerBound != null)
			        {
			            previous.UpperBound = next.LowerBound - DEPOSIT_RANGES_DIFFERENCE;
			        }
			        else if (previous.UpperBound != null)
			        {
			            next.LowerBound = previous.UpperBound + DEPOSIT_RANGES_DIFFERENCE;
			        }
			    }
		    }
		    // The bound changes above were made on shared objects, so they remain in FeeSettings
		    // after the removal.
		    bean.FeeSettings.Remove(transactionFeeSettings);
	    }

	    /// <summary>
	    /// Each group is a new list holding the same objects as bean.FeeSettings, sorted with
	    /// BLTransactionFeeSettings' own comparison.
	    /// </summary>
	    private Dictionary<CurrencyCode, List<BLTransactionFeeSettings>> PrepareTransactionFeeSettings()
	    {
			Dictionary<CurrencyCode, List<BLTransactionFeeSettings>> settings = new Dictionary<CurrencyCode, List<BLTransactionFeeSettings>>();
		    //Group the settings by currency
		    foreach (BLTransactionFeeSettings transactionFeeSettings in bean.FeeSettings)
			{
			    List<BLTransactionFeeSettings> currencyGroup;
			    CurrencyCode currency = transactionFeeSettings.CurrencyCode;
			    if (settings.TryGetValue(currency, out currencyGroup) == false)
			    {
			        currencyGroup = new List<BLTransactionFeeSettings>();
			        settings.Add(currency, currencyGroup);
			    }
			    currencyGroup.Add(transactionFeeSettings);
			}
		    //Sort the ranges in each currency group
		    foreach (List<BLTransactionFeeSettings> currencyGroup in settings.Values)
		    {
		        currencyGroup.Sort();
		    }
			return settings;
	    }

	    /// <summary>
	    /// Clears the player's personal fees on the server, then fetches the resulting fees. The
	    /// GUI flag is true only if both calls report IsLoaded, and a successful reset also reloads
	    /// the report.
	    /// </summary>
	    private async void Reset()
		{
		    try
		    {
		        //Reset user fees.
			    Task<AsyncCallEventArgs> resetUsersTransactionFeesTask =
			        transactionFeesFromPlayersRepository.ResetUsersTransactionFees(user, bean.PaymentSystemId,
				        bean.OperationTypeId);
				await resetUsersTransactionFeesTask;
				//Get operator fees
			    Task<AsyncCallEventArgs> userTransactionFeesTask =  GetTransactionFeesForEdit();
				// The fees are reloaded only after the reset has finished, so they reflect the reset.
				await Task.WhenAll(resetUsersTransactionFeesTask, userTransactionFeesTask);

				AsyncCallEventArgs resetUsersTransactionFeesCallArgs =
					resetUsersTransactionFeesTask.Result;
				ResetCompleted(resetUsersTransactionFeesCallArgs);
				AsyncCallEventArgs feesCallArgsArgs = userTransactionFeesTask.Result;
				SetFees(feesCallArgsArgs);
				bean.UpdateGUIAfterFeesLoading(
					resetUsersTransactionFeesCallArgs.IsLoaded && feesCallArgsArgs.IsLoaded);
			}
			catch (Exception e)
			{
				MessageHelper.ProcessError(e);
			}
		}

	    private void ResetCompleted(AsyncCallEventArgs args)
	    {
            if (args.IsLoaded)
            {
                ReloadReport();
            }
	    }

        private void ReloadReport()
        {
            reportContext?.ReloadReport();
        }

        /// <summary>
        /// Sends all ranges, sorted within each currency, along with the selection, the user (null
        /// for common fees) and DeletePersonalSettings; SavingCompleted handles the reply.
        /// </summary>
        private void Save()
        {
            List<BLTransactionFeeSettings> settings = new List<BLTransactionFeeSettings>();
            //Enumerate each currency group
            foreach (ICollection<BLTransactionFeeSettings> currencyGroup in PrepareTransactionFeeSettings().Values)
            {
                settings.AddRange(currencyGroup);
            }

            var arg = new BLSetTransactionFeesArgs(bean.OperationTypeId, bean.PaymentSystemId, settings,
		        user, bean.DeletePersonalSettings);

	        SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_TRANSACTION_FEES, server, 
				new object[] { arg.CreateTransport() }, SavingCompleted);
        }

        /// <summary>
        /// On success, the fee list is replaced with the fees returned by the server and the report
        /// reloads. UpdateGUIAfterSaving hears the outcome either way, and the null-conditional
        /// calls skip delegates that were never set.
        /// </summary>
        private void SavingCompleted(object sender, AsyncCallEventArgs args)
        {
            if (args.IsLoaded)
            {
                SetFees(args);
                bean.UpdateGUIAfterFeesLoading?.Invoke(true);
                ReloadReport();
            }
            bean.UpdateGUIAfterSaving?.Invoke(args.IsLoaded);
        }
	}
}
