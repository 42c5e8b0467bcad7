/*
 * Abstract base for cash drop prize editors. Subclasses load a prize with SetPrize and return the
 * edited prize from Save. Init must run first, because it stores the wallet format provider, the
 * edit-mode flag and the single-wallet flag. SetWalletId then uses the stored provider to set the
 * cash-pocket money format for the chosen wallet.
 */
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize
{
    internal abstract class CashDropPrizeViewModel : BaseValidateViewModel
    {
        private IWalletFormatProvider provider;
        private bool isEditMode;
        private IMoneyFormat moneyFormat;
        private bool isSingleWallet;
        private bool isDifferByStakes;

        public abstract void SetPrize(CashDropPrize prize);
        public abstract CashDropPrize Save();

        public bool IsEditMode
        {
            get
            {
                return isEditMode;
            }
            set
            {
                SetPropertyValue(ref isEditMode, value);
            }
        }

        public IMoneyFormat MoneyFormat
        {
            get
            {
                return moneyFormat;
            }
            set
            {
                SetPropertyValue(ref moneyFormat, value);
            }
        }

        public bool IsSingleWallet
        {
            get
            {
                return isSingleWallet;
            }
            set
            {
                SetPropertyValue(ref isSingleWallet, value);
            }
        }

        public bool IsDifferByStakes
        {
            get
            {
                return isDifferByStakes;
            }
            set
            {
                SetPropertyValue(ref isDifferByStakes, value);
            }
        }

        public virtual void Init(ContestSettingBean bean)
        {
            provider = bean.WalletFormatProvider;
            IsEditMode = bean.OperationType == OperationType.Edit;
            // The editor is treated as single-wallet whenever the multiple general wallets feature
            // is not among the bean's available features.
            IsSingleWallet = !bean.AvailableFeatures.Contains(FeatureKeys.MULTIPLE_GENERAL_WALLETS);
        }

        public virtual void SetDefault(ContestSettingBean bean)
        {
        }

        public virtual void SetReadOnly()
        {
            IsReadOnly = true;
        }

        protected void SetWalletId(BLBaseGUID walletId)
        {
            // Always uses the Cash pocket. Calling this before Init leaves provider null and
            // throws NullReferenceException.
            MoneyFormat = provider.GetWalletFormat(PocketType.Cash, walletId);
        }
    }
}
