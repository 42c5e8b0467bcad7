/*
 * A settings panel for autocontrol and comfortable play, whose public members read and write the
 * editors laid out in the designer part. Every setter and method sends its work through the
 * private Invoke, so callers on worker threads are switched to the UI thread and wait until the
 * change is made. Getters read the controls directly. Two CheckedChanged handlers enable the bank
 * amount editor and the chain length editor only while their checkbox is checked. Play and
 * ComfortablePlay share one checkbox.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

using SBaseUI = Com.Torsatra.ServiceManager.BaseUI;
using SReports = Com.Torsatra.ServiceManager.Reports.Common;
using SUIC = Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    internal partial class AutocontrolControl : XtraUserControl
    {
        #region Constructor

        public AutocontrolControl()
        {
            this.InitializeComponent();

            // A CheckEdit starts unchecked, so setting both to true raises CheckedChanged, and the
            // handlers enable the bank amount and chain length editors.
            this.Play = true;
            this.AutoControl = true;

            SUIC::DevExpressControlHelper.IncludeBarManager(this);
        }

        #endregion Constructor

        #region Properties

        public bool AutoControl
        {
            get
            {
                // Reads the checkbox without marshalling, so call it on the UI thread.
                return this.autoControlEdit.Checked;
            }
            set
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.autoControlEdit.Checked = value;
                }));
            }
        }

        public decimal BankAmount
        {
            get
            {
                // The unboxing cast works only while EditValue holds a boxed decimal, such as the
                // one SetBankAmount stores; any other type or null throws.
                return (decimal)this.bankAmountEdit.EditValue;
            }
        }

        /// <summary>
        /// The amount and the currency label change in one marshalled call, so they never show a
        /// mismatched pair.
        /// </summary>
        public void SetBankAmount(decimal value, string currencyCode)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                this.bankAmountEdit.EditValue = value;
                this.walletLabel.Text = currencyCode;
            }));
        }

        public SBaseUI::ValidityData BankAmountMask
        {
            set
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SUIC::DevExpressControlHelper.SetTextEditMask(this.bankAmountEdit, value);
                }));
            }
        }

        public int ChainMaxLength
        {
            get
            {
                // As with BankAmount, this needs EditValue to hold a boxed int, such as the one
                // the setter stores.
                return (int)this.chainMaxLengthEdit.EditValue;
            }
            set
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.chainMaxLengthEdit.EditValue = value;
                }));
            }
        }

        public SBaseUI::ValidityData ChainMaxLengthMask
        {
            set
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SUIC::DevExpressControlHelper.SetTextEditMask(this.chainMaxLengthEdit, value);
                }));
            }
        }

        /// <summary>
        /// Play and ComfortablePlay both wrap playEdit, so writing one changes what the other
        /// returns.
        /// </summary>
        public bool Play
        {
            get
            {
                return this.playEdit.Checked;
            }
            set
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.playEdit.Checked = value;
                }));
            }
        }

        public void SetBankReservedAmount(SReports::Money amount, IFormatProvider formatProvider)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // The label shows the amount formatted with the caller's provider; the value is
                // display-only and cannot be read back.
                this.bankReservedAmountLabel.Text = amount.ToString(formatProvider);
            }));
        }

        public bool AutoControlVisible
        {
            set
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SUIC::DevExpressControlHelper.ShowLayoutItem(this.aoutoLayoutControlItem, value);
                }));
            }
        }

        public bool ComfortablePlayVisible
        {
            set
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SUIC::DevExpressControlHelper.ShowLayoutItem(this.comfortableLayoutControlItem, value);
                }));
            }
        }

        /// <summary>
        /// Turns the whole comfortable play panel on or off, the checkbox included, while
        /// playEdit_CheckedChanged toggles only the chain length editor.
        /// </summary>
        public bool ComfortablePlayEnabled
        {
            get
            {
                return this.comfortablePlayLayoutControl.Enabled;
            }
            set
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.comfortablePlayLayoutControl.Enabled = value;
                }));
            }
        }

        public bool ComfortablePlay
        {
            get
            {
                return this.playEdit.Checked;
            }
            set
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.playEdit.Checked = value;
                }));
            }
        }

        public void EnableAutoControlSettings(bool enable)
        {
            // Enabling the group does not override bankAmountEdit's own Enabled flag, which still
            // follows autoControlEdit.
            this.Invoke(new MethodInvoker(() =>
            {
                this.autoControLayoutControlGroup.Enabled = enable;
            }));
        }

        #endregion Properties

        #region Event handlers

        /// <summary>
        /// Runs on the UI thread whenever the checkbox changes, including changes made through the
        /// Play or ComfortablePlay setters.
        /// </summary>
        private void playEdit_CheckedChanged(object sender, EventArgs e)
        {
            bool play = this.playEdit.Checked;
            this.chainMaxLengthEdit.Enabled = play;
        }

        private void autoControlEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.bankAmountEdit.Enabled = this.autoControlEdit.Checked;
        }

        #endregion

        /// <summary>
        /// This overload takes a MethodInvoker and is more specific than Control.Invoke(Delegate),
        /// so the class's own calls resolve here. Before the handle exists, as in the constructor,
        /// InvokeRequired is false and the delegate runs inline.
        /// </summary>
        private void Invoke(MethodInvoker methodToInvoke)
        {
            if (this.InvokeRequired)
            {
                base.Invoke(methodToInvoke);
            }
            else
            {
                methodToInvoke.Invoke();
            }
        }
    }

}
