/*
 * Carries data and callbacks shared by EditFeesActionLogic and EditFeesForm: the logic fills the
 * properties and assigns the delegate fields to its own methods, and the form is built on the same
 * instance.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    /// <summary>
    /// Holds the data and callbacks shared between the fee editing logic and its form.
    /// </summary>
    internal class EditFeesBean
	{
		public Action PaymentSystemChanged;
		public Action<bool> UpdateGUIAfterFeesLoading;
	    public Action Save;
	    /// <summary>
	    /// Kinds of fault validation can report: a bad lower or upper bound, a minimum fee above
	    /// the maximum (FeeRange), or a flat fee above the maximum.
	    /// </summary>
	    public enum ErrorType { LowerBound, UpperBound, FeeRange, FlatFee };
	    public Action AddRange;
	    public Action<BLTransactionFeeSettings> DeleteRange;
	    public Action<bool> UpdateGUIAfterLoading;
	    public Action<bool> UpdateGUIAfterSaving;
        /// <summary>
        /// Common ranges grouped by currency, filled when a player's fees are loaded.
        /// </summary>
        public IDictionary<CurrencyCode, ICollection<BLTransactionFeeSettings>> CommonFeeSettings { get; set; }
		/// <summary>
		/// Ranges of every currency in one list, regrouped and sorted per currency by the logic
		/// when needed.
		/// </summary>
		public List<BLTransactionFeeSettings> FeeSettings { get; set; }
	    public DateTime LastChangedDate { get; set; }

		/// <summary>
		/// Sent along with the save request.
		/// </summary>
		public bool DeletePersonalSettings { get; set; }

		public string PlayerLogin { get; set; }
		public ValidityData PercentMask { get; set; }

		public IReadOnlyDictionary<BLBaseGUID, string> PaymentSystems { get; set; }
		public BLBaseGUID PaymentSystemId { get; set; }
		public IReadOnlyDictionary<BLBaseGUID, string> OperationTypes { get; set; }
		public BLBaseGUID OperationTypeId { get; set; }
	    /// <summary>
	    /// Currency in which AddRange creates a new range.
	    /// </summary>
	    public CurrencyCode CurrencyCode { get; set; }

	    public EditFeesBean()
	    {}
            
	    /// <summary>
	    /// Pairs an error type with the range it concerns.
	    /// </summary>
	    public class ValidationResult
	    {
	        public ValidationResult(ErrorType errorType, BLTransactionFeeSettings transactionFeeSettings)
	        {
	            ErrorType = errorType;
	            TransactionFeeSettings = transactionFeeSettings;
	        }

	        public BLTransactionFeeSettings TransactionFeeSettings
	        {
	            get;
	        }

	        public ErrorType ErrorType
	        {
	            get;
	        }
	    }


        /// <summary>
        /// Returns null when all ranges are valid.
        /// </summary>
        public System.Func<EditFeesBean.ValidationResult> Validate;

        public System.Action Reset;

        public System.Action<bool> UpdateGUIAfterReset;

	    /// <summary>
	    /// Set from the fees of the first load.
	    /// </summary>
	    public IReadOnlyDictionary<BLBaseGUID, BLTransactionFeePaymentSystem> PaymentSystemsConfig { get; set; }
	}
}
