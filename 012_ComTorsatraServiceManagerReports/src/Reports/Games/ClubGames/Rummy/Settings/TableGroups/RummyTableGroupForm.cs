/*
 * Lets a user view, create or edit a rummy table group held in a RummyTableGroupBean by copying
 * its values into the form's editors and back. The constructor builds one name tab per bean
 * language. On Load the form sets input masks, fills the wallet combo, loads bean values and locks
 * fields according to the operation type. Changing the wallet updates the bean first, then
 * refreshes the currency labels and the game list. Save writes the editor values back into the
 * bean and calls bean.Save, whose outcome returns through the OnSave callback that either closes
 * the form or re-enables Save.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Utils;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups {
    partial class RummyTableGroupForm : BaseForm {
        
        /// <summary>
        /// The only data source and target for the form; the public constructor subscribes to its
        /// OnSave event.
        /// </summary>
        private readonly RummyTableGroupBean bean;
        
        /// <summary>
        /// The public constructor chains here, so InitializeComponent runs before InitNames clears
        /// the designer's placeholder tab pages.
        /// </summary>
        private RummyTableGroupForm() {
            InitializeComponent();
        }

        public RummyTableGroupForm(RummyTableGroupBean bean) : this() {
            this.bean = bean;
            InitNames();
            this.bean.OnSave += OnSave;
        }

        /// <summary>
        /// Builds one tab per bean language, keyed by language code and labelled with that code.
        /// The tab for the default language is selected, but Load may select a different one later.
        /// </summary>
        private void InitNames() {
            namesTabControl.TabPages.Clear();
            foreach(Language language in bean.Languages) {
                LocalizedNameControl nameControl = new LocalizedNameControl();
                ContentTabPage<LanguageCode, LocalizedNameControl> tabPage 
                    = new ContentTabPage<LanguageCode, LocalizedNameControl>(language.Code, nameControl) {
                            Text = language.Code.Value,
                            Tooltip = language.Name
                        };
                nameControl.NameChanged = tabPage.OnContentChanged;
                namesTabControl.TabPages.Add(tabPage);
                if(language.Code.Equals(bean.DefaultLanguageCode)) {
                    namesTabControl.SelectedTabPage = tabPage;
                }
            }
        }

        #region getters and setters

        /// <summary>
        /// The int getters here unbox EditValue as int, so each editor must hold a boxed int when
        /// it is read. A null or any other type makes the cast throw.
        /// </summary>
        private int TimeBankAutoincrement {
            get { return (int)timeBankAutoincrementEdit.EditValue; }
            set { timeBankAutoincrementEdit.EditValue = value; }
        }

        private int TimeBank {
            get { return (int)timeBankEdit.EditValue; }
            set { timeBankEdit.EditValue = value; }
        }

        private int ActionTimeout {
            get { return (int)actionTimeoutSpinEdit.EditValue; }
            set { actionTimeoutSpinEdit.EditValue = value; }
        }

        private int Seats {
            get { return (int)seatsSpinEdit.EditValue; }
            set { seatsSpinEdit.EditValue = value; }
        }

        /// <summary>
        /// The range ends are nullable, so an empty end reads as 0. Stake and Fee come from the
        /// pair control, whose ends are plain decimals.
        /// </summary>
        private decimal MinBuyIn {
            get { return buyInTextRangeControl.From??0; }
            set { buyInTextRangeControl.From = value; }
        }
        
        private decimal MaxBuyIn {
            get { return buyInTextRangeControl.To??0; }
            set { buyInTextRangeControl.To = value; }
        }

        private decimal Stake {
            get { return stakesTextRangeControl.From; }
            set { stakesTextRangeControl.From = value; }
        }

        private decimal Fee {
            get { return stakesTextRangeControl.To; }
            set { stakesTextRangeControl.To = value; }
        }

        private string Password {
            get { return (string)passwordTextEdit.EditValue; }
            set { passwordTextEdit.EditValue = value; }
        }

        private int Limit {
            get { return (int)limitTextEdit.EditValue; }
            set { limitTextEdit.EditValue = value; }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Masks are set before values are assigned, so loaded values pass through the masked
        /// editors.
        /// </summary>
        private void RummyTableGroupForm_Load(object sender, EventArgs e) {
            passwordTextEdit.SetTextEditMask(bean.PasswordMask);
            seatsSpinEdit.SetTextEditMask(LocalValidityMasks.Integer2);
            actionTimeoutSpinEdit.SetTextEditMask(LocalValidityMasks.Integer4);
            limitTextEdit.SetTextEditMask(LocalValidityMasks.Integer8);

            ValidityData integerValidityData = LocalValidityMasks.Integer3;
            timeBankEdit.SetTextEditMask(integerValidityData);
            timeBankAutoincrementEdit.SetTextEditMask(integerValidityData);

            ValidityData currencyValidityData = bean.CurrencyMask;
            buyInTextRangeControl.SetFormatData(currencyValidityData);
            stakesTextRangeControl.SetFormatData(currencyValidityData);
            ComboHelper.AddComboDictionaryItems(bean.WalletTypeItems, moneyTypeEdit);

            TimeBankAutoincrement = bean.TimeBankAutoincrement;
            TimeBank = bean.TimeBank;
            ActionTimeout = bean.ActionTimeout;
            Seats = bean.Seats;
            // The default language is used when Names is null, is empty, or has an entry for it.
            // Otherwise the first key is used: with Names {de: "X"} and default en, the de tab is
            // selected.
            LanguageCode selectedLanguageCode = (bean.Names?.IsEmpty() ?? true) || bean.Names.ContainsKey(bean.DefaultLanguageCode) ? bean.DefaultLanguageCode : bean.Names.Keys.First();
            foreach(ContentTabPage<LanguageCode, LocalizedNameControl> tabPage in namesTabControl.TabPages.Cast<ContentTabPage<LanguageCode, LocalizedNameControl>>()) {
                LanguageCode language = tabPage.Id;
                if(language.Equals(selectedLanguageCode)) {
                    namesTabControl.SelectedTabPage = tabPage;
                }
                // Tabs for languages that have no stored name keep an empty name control.
                if(bean.Names != null && bean.Names.ContainsKey(language)) {
                    tabPage.Content.LocalizedName = bean.Names[language];
                }
            }
            MinBuyIn = bean.MinBuyIn;
            MaxBuyIn = bean.MaxBuyIn;
            Stake = bean.Stake;
            Fee = bean.Fee;
            Limit = bean.Limit;
            // Edit locks only the game and currency combos. View makes the whole form read-only
            // and disables Save. Any other operation type leaves everything editable.
            switch(bean.OperationType) {
                case OperationType.Edit:
                    gameTypeEdit.Properties.ReadOnly = true;
                    moneyTypeEdit.Properties.ReadOnly = true;
                    break;
                case OperationType.View:
                    this.SetReadonly();
                    saveButton.Enabled = false;
                    break;
            }
            Password = bean.Password;

            // The size after loading becomes the minimum. Height stays fixed, and width may grow
            // to three times the minimum, so a 450-pixel-wide form can widen to 1350.
            MinimumSize = new Size(Width, Height);
            MaximumSize = new Size(3 * MinimumSize.Width, Height); //3 times in width
        }

        /// <summary>
        /// Runs through Invoke on the form's thread. Success closes the form. Failure re-enables
        /// the Save button that saveButton_Click disabled.
        /// </summary>
        private void OnSave(bool isSaveDone) {
            Invoke((MethodInvoker)(() => {
                if(isSaveDone) {
                    Close();
                } else {
                    saveButton.Enabled = true;
                }
            }));
        }

        /// <summary>
        /// The selection is pushed into the bean before WalletChanged is raised, so CurrencyCode
        /// and GameItems are read only after the bean has reacted to the new wallet.
        /// </summary>
        private void moneyTypeEdit_SelectedValueChanged(object sender, EventArgs e) {
            ComboHelper.SelectComboDictionaryItem(bean.WalletTypeItems, moneyTypeEdit);
            bean.WalletChanged?.Invoke();
            String currency = bean.CurrencyCode;
            stakesWalletLabelControl.Text = currency;
            buyInWalletLabelControl.Text = currency;
            ComboHelper.AddComboDictionaryItems(bean.GameItems, gameTypeEdit);
        }

        private void saveButton_Click(object sender, EventArgs e) {
            // Stores the chosen game in the bean before the other values are copied.
            ComboHelper.SelectComboDictionaryItem(bean.GameItems, gameTypeEdit);

            bean.TimeBankAutoincrement = TimeBankAutoincrement;
            bean.TimeBank = TimeBank;
            bean.ActionTimeout = ActionTimeout;
            bean.Seats = Seats;
            // Only tabs with a non-empty name are kept. For example, en "Pro" and de "" give {en:
            // "Pro"}.
            bean.Names = namesTabControl.TabPages
                                        .Cast<ContentTabPage<LanguageCode, LocalizedNameControl>>()
                                        .Select(tabPage => new {Id = tabPage.Id, Name = tabPage.Content.LocalizedName})
                                        .Where(localizedName => !String.IsNullOrEmpty(localizedName.Name))
                                        .ToDictionary(localizedName => localizedName.Id, localizedName => localizedName.Name);
            bean.MinBuyIn = MinBuyIn;
            bean.MaxBuyIn = MaxBuyIn;
            bean.Stake = Stake;
            bean.Fee = Fee;
            bean.Password = Password;
            bean.Limit = Limit;
            // With no Save delegate, the values are still written into the bean but nothing is
            // sent, and the button stays enabled.
            if(!(bean.Save is null)) {
                saveButton.Enabled = false;
                bean.Save();
            }
        }

        /// <summary>
        /// Closes without copying any edits into the bean.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e) {
            Close();
        }

        #endregion
    }
}
