/*
 * Runs a dialog that collects prepaid card settings into a CreatePrepaidCardsBean and hands the
 * creation work to that bean. The settings are series, quantity, price, currency, expiration month
 * and year, and an optional export file. On Load the form copies the bean's defaults into the
 * editors. On create it validates the input, copies the editor values back into the bean, disables
 * the button and calls bean.CreateCards. The bean reports back through the two UpdateGUI
 * callbacks, and each one marshals its work onto the UI thread with Invoke. Load and create both
 * read the bean, so the form must be built with the bean constructor.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    class PrepaidCardsForm : BaseForm
    {
        #region Fields

        /// <summary>
        /// Lives inside the popup built in the constructor, and is the only source of the months,
        /// year and empty-date values read back on create and on CloseUp.
        /// </summary>
        private readonly MonthYearEditorControl monthYearEditorControl;
        /// <summary>
        /// Both sides use this instance: the form reads defaults from it and writes user input back
        /// into it. It stays null if the parameterless constructor is used alone.
        /// </summary>
        private readonly CreatePrepaidCardsBean bean;

        #endregion

        #region Constructors

        public PrepaidCardsForm()
        {
            InitializeComponent();

            DevExpressControlHelper.IncludeBarManager(this);
            // The Price getter unboxes EditValue as decimal, so an empty price must be caught by
            // this rule before createButton_Click reads it.
            dxValidationProvider.SetValidationRule(priceEdit, new NullValidationRule());

            monthYearEditorControl = new MonthYearEditorControl();
            PopupContainerControl popupContainerControl = new PopupContainerControl();
            
            popupContainerControl.Controls.Add(monthYearEditorControl);
            // The popup takes the editor's designed size before docking, so it opens at that size.
            popupContainerControl.Width = monthYearEditorControl.Width;
            popupContainerControl.Height = monthYearEditorControl.Height;
            monthYearEditorControl.Dock = DockStyle.Fill;
            expirationDatePopupContainerEdit.Properties.PopupControl = popupContainerControl;

            expirationDatePopupContainerEdit.Properties.NullText = Resources.NULL_TEXT;

            // Creation stays disabled until UpdateGUIAfterLoading(true) arrives, which also fills
            // the currency list.
            EnableSaving(false);
        }

        public PrepaidCardsForm(CreatePrepaidCardsBean bean)
            : this()
        {
            this.bean = bean;
            bean.UpdateGUIAfterPrepaidCardsCreation = UpdateGUIAfterPrepaidCardsCreation;
            bean.UpdateGUIAfterLoading = UpdateGUIAfterLoading;
            // A load or creation that finishes after the form has closed must not reach it.
            FormClosed += delegate
            {
                bean.UpdateGUIAfterPrepaidCardsCreation = null;
                bean.UpdateGUIAfterLoading = null;
            };
        }

        #endregion

        #region Properties

        private string CardSeries => cardSeriesTextEdit.Text;

        private int Quantity
        {
            get
            {
                return NumericUtils.ParseInt(quantityEdit.EditValue);
            }
            set
            {
                quantityEdit.EditValue = value;
            }
        }

        private decimal Price
        {
            get
            {
                // A null or non-decimal EditValue makes this cast throw.
                return (decimal) priceEdit.EditValue;
            }
            set
            {
                priceEdit.EditValue = value;
            }
        }

        #endregion Properties

        #region GUI Update

        private void EnableSaving(bool enabled)
        {
            createButton.Enabled = enabled;
        }

        private void UpdateGUIAfterLoading(bool isLoaded)
        {
            // With false, the button stays disabled and the currency list stays empty.
            if (!isLoaded)
            {
                return;
            }

            // Invoke blocks the calling thread until the UI thread has run this delegate.
            Invoke((MethodInvoker) (() =>
            {
                ComboHelper.AddComboDictionaryItems(bean.Currencies, currencyComboBox);
                EnableSaving(true);
            }));
        }

        private void UpdateGUIAfterPrepaidCardsCreation(bool isLoaded)
        {
            Invoke(
                (MethodInvoker) (() =>
                {
                    // On success the form writes the export file if a path was chosen and then
                    // closes; on failure it only re-enables the button, so the user can retry with
                    // the same values.
                    if (isLoaded)
                    {
                        if (bean.FilePath != null)
                        {
                            // File.WriteAllBytes replaces any existing file at that path.
                            File.WriteAllBytes(bean.FilePath, bean.FileContent);
                        }

                        Close();
                    }
                    else
                    {
                        EnableSaving(true);
                    }
                }));
        }

        #endregion GUI Update

        #region GUI Events Handling

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PrepaidCardsForm_Load(object sender, EventArgs e)
        {
            // The bean's starting quantity becomes the lower bound and replaces the designer's
            // huge MaxValue; for example, Quantity 10 and MaxCardsInTransaction 500 allow 10 to
            // 500.
            quantityEdit.Properties.MinValue = bean.Quantity;
            quantityEdit.Properties.MaxValue = bean.MaxCardsInTransaction;
            quantityEdit.Properties.EditMask = "N00";
            quantityEdit.Properties.Mask.UseMaskAsDisplayFormat = true;

            DevExpressControlHelper.SetTextEditMask(priceEdit, LocalValidityMasks.Currency);
            DevExpressControlHelper.SetTextEditMask(cardSeriesTextEdit, bean.SeriesMask);

            monthYearEditorControl.MonthsItems = bean.Months;

            // Values are assigned after the masks and limits above are in place.
            Price = bean.Price;
            Quantity = bean.Quantity;

            monthYearEditorControl.SetMinYear(bean.MinYear);
            monthYearEditorControl.SetMaxYear(bean.MaxYear);
            // Year is assigned after its bounds are set.
            monthYearEditorControl.Year = bean.Year;
            monthYearEditorControl.EmptyDate = bean.EmptyExpirationDate;
            // Shows the control's starting value before the popup is ever opened.
            expirationDatePopupContainerEdit.EditValue = monthYearEditorControl.Value;
        }

        private void createButton_Click(object sender, EventArgs e)
        {
            // A failed validation leaves every bean field unchanged and the button enabled.
            if (!dxValidationProvider.Validate())
            {
                return;
            }

            bean.Months = monthYearEditorControl.MonthsItems;
            ComboHelper.SelectComboDictionaryItem(bean.Currencies, currencyComboBox);
            bean.Series = CardSeries;
            bean.Price = Price;
            bean.Quantity = Quantity;
            bean.Year = monthYearEditorControl.Year;
            bean.EmptyExpirationDate = monthYearEditorControl.EmptyDate;
            // The button is re-enabled only by a failed creation callback, which guards against a
            // second submit while creation runs.
            EnableSaving(false);
            
            // With no handler attached, the button stays disabled and nothing else happens.
            if (bean.CreateCards != null)
            {
                bean.CreateCards();
            }
        }

        private void handleEditorValidatingEvent(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Re-runs all rules so the error icons refresh; e.Cancel is left alone, so focus can
            // still move.
            dxValidationProvider.Validate();
        }

        private void exportToFileButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string fileName = GUIUtils.ShowSaveCSVFileDialog();
            // A cancelled dialog keeps any earlier path.
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }
            
            bean.FilePath = fileName;
            exportToFileButtonEdit.EditValue = fileName;
        }

        private void expirationDatePopupContainerEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Each close of the popup replaces the editor value with the control's current value.
            e.Value = monthYearEditorControl.Value;
        }

        #endregion GUI Events Handling

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SpinEdit quantityEdit;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton createButton;
        private DevExpress.XtraEditors.ComboBoxEdit currencyComboBox;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem currencyLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem quantityLayoutControlItem;
        private DevExpress.XtraEditors.TextEdit cardSeriesTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem cardSeriesLayoutControlItem;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        private DevExpress.XtraEditors.ButtonEdit exportToFileButtonEdit;
        private DevExpress.XtraLayout.LayoutControlItem exportToFileLayoutControlItem;
        private DevExpress.XtraEditors.PopupContainerEdit expirationDatePopupContainerEdit;
        private DevExpress.XtraLayout.LayoutControlItem expirationDateLayoutControlItem;
        private DevExpress.XtraEditors.TextEdit priceEdit;
        private DevExpress.XtraLayout.LayoutControlItem priceLayoutControlItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the series, quantity and price editors are wired to handleEditorValidatingEvent.
        /// </summary>
        private void InitializeComponent()
        {
            this.quantityEdit = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.expirationDatePopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.exportToFileButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.cardSeriesTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currencyComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.currencyLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.quantityLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cardSeriesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.exportToFileLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.expirationDateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.createButton = new DevExpress.XtraEditors.SimpleButton();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
            this.priceEdit = new DevExpress.XtraEditors.TextEdit();
            this.priceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.quantityEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expirationDatePopupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportToFileButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardSeriesTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardSeriesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportToFileLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expirationDateLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // quantityEdit
            // 
            this.quantityEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.quantityEdit.Location = new System.Drawing.Point(79, 26);
            this.quantityEdit.Name = "quantityEdit";
            this.quantityEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.quantityEdit.Properties.IsFloatValue = false;
            this.quantityEdit.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.quantityEdit.Size = new System.Drawing.Size(198, 20);
            this.quantityEdit.StyleController = this.layoutControl;
            this.quantityEdit.TabIndex = 1;
            this.quantityEdit.Validating += new System.ComponentModel.CancelEventHandler(this.handleEditorValidatingEvent);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl.Controls.Add(this.priceEdit);
            this.layoutControl.Controls.Add(this.expirationDatePopupContainerEdit);
            this.layoutControl.Controls.Add(this.exportToFileButtonEdit);
            this.layoutControl.Controls.Add(this.cardSeriesTextEdit);
            this.layoutControl.Controls.Add(this.currencyComboBox);
            this.layoutControl.Controls.Add(this.quantityEdit);
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(279, 145);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // expirationDatePopupContainerEdit
            // 
            this.expirationDatePopupContainerEdit.Location = new System.Drawing.Point(79, 98);
            this.expirationDatePopupContainerEdit.Name = "expirationDatePopupContainerEdit";
            this.expirationDatePopupContainerEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.expirationDatePopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.expirationDatePopupContainerEdit.Properties.CloseOnOuterMouseClick = false;
            this.expirationDatePopupContainerEdit.Properties.PopupSizeable = false;
            this.expirationDatePopupContainerEdit.Properties.ShowPopupCloseButton = false;
            this.expirationDatePopupContainerEdit.Size = new System.Drawing.Size(198, 20);
            this.expirationDatePopupContainerEdit.StyleController = this.layoutControl;
            this.expirationDatePopupContainerEdit.TabIndex = 7;
            this.expirationDatePopupContainerEdit.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.expirationDatePopupContainerEdit_CloseUp);
            // 
            // exportToFileButtonEdit
            // 
            this.exportToFileButtonEdit.Location = new System.Drawing.Point(79, 122);
            this.exportToFileButtonEdit.Name = "exportToFileButtonEdit";
            this.exportToFileButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.exportToFileButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.exportToFileButtonEdit.Size = new System.Drawing.Size(198, 20);
            this.exportToFileButtonEdit.StyleController = this.layoutControl;
            this.exportToFileButtonEdit.TabIndex = 6;
            this.exportToFileButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.exportToFileButtonEdit_ButtonClick);
            // 
            // cardSeriesTextEdit
            // 
            this.cardSeriesTextEdit.Location = new System.Drawing.Point(79, 2);
            this.cardSeriesTextEdit.Name = "cardSeriesTextEdit";
            this.cardSeriesTextEdit.Size = new System.Drawing.Size(198, 20);
            this.cardSeriesTextEdit.StyleController = this.layoutControl;
            this.cardSeriesTextEdit.TabIndex = 0;
            this.cardSeriesTextEdit.Validating += new System.ComponentModel.CancelEventHandler(this.handleEditorValidatingEvent);
            // 
            // currencyComboBox
            // 
            this.currencyComboBox.Location = new System.Drawing.Point(79, 74);
            this.currencyComboBox.Name = "currencyComboBox";
            this.currencyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currencyComboBox.Properties.Sorted = true;
            this.currencyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.currencyComboBox.Size = new System.Drawing.Size(198, 20);
            this.currencyComboBox.StyleController = this.layoutControl;
            this.currencyComboBox.TabIndex = 3;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup";
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.currencyLayoutControlItem,
            this.quantityLayoutControlItem,
            this.cardSeriesLayoutControlItem,
            this.exportToFileLayoutControlItem,
            this.expirationDateLayoutControlItem,
            this.priceLayoutControlItem});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Size = new System.Drawing.Size(279, 145);
            this.layoutControlGroup.Text = "layoutControlGroup";
            this.layoutControlGroup.TextVisible = false;
            // 
            // currencyLayoutControlItem
            // 
            this.currencyLayoutControlItem.Control = this.currencyComboBox;
            this.currencyLayoutControlItem.CustomizationFormText = "Currency:";
            this.currencyLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.currencyLayoutControlItem.Name = "currencyLayoutControlItem";
            this.currencyLayoutControlItem.Size = new System.Drawing.Size(279, 24);
            this.currencyLayoutControlItem.Text = "Currency:";
            this.currencyLayoutControlItem.TextSize = new System.Drawing.Size(74, 13);
            // 
            // quantityLayoutControlItem
            // 
            this.quantityLayoutControlItem.Control = this.quantityEdit;
            this.quantityLayoutControlItem.CustomizationFormText = "Quantity:";
            this.quantityLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.quantityLayoutControlItem.Name = "quantityLayoutControlItem";
            this.quantityLayoutControlItem.Size = new System.Drawing.Size(279, 24);
            this.quantityLayoutControlItem.Text = "Quantity:";
            this.quantityLayoutControlItem.TextSize = new System.Drawing.Size(74, 13);
            // 
            // cardSeriesLayoutControlItem
            // 
            this.cardSeriesLayoutControlItem.Control = this.cardSeriesTextEdit;
            this.cardSeriesLayoutControlItem.CustomizationFormText = "Card Series:";
            this.cardSeriesLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.cardSeriesLayoutControlItem.Name = "cardSeriesLayoutControlItem";
            this.cardSeriesLayoutControlItem.Size = new System.Drawing.Size(279, 24);
            this.cardSeriesLayoutControlItem.Text = "Card Series:";
            this.cardSeriesLayoutControlItem.TextSize = new System.Drawing.Size(74, 13);
            // 
            // exportToFileLayoutControlItem
            // 
            this.exportToFileLayoutControlItem.Control = this.exportToFileButtonEdit;
            this.exportToFileLayoutControlItem.CustomizationFormText = "Export to file:";
            this.exportToFileLayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this.exportToFileLayoutControlItem.Name = "exportToFileLayoutControlItem";
            this.exportToFileLayoutControlItem.Size = new System.Drawing.Size(279, 25);
            this.exportToFileLayoutControlItem.Text = "Export to file:";
            this.exportToFileLayoutControlItem.TextSize = new System.Drawing.Size(74, 13);
            // 
            // expirationDateLayoutControlItem
            // 
            this.expirationDateLayoutControlItem.Control = this.expirationDatePopupContainerEdit;
            this.expirationDateLayoutControlItem.CustomizationFormText = "Expiration Date";
            this.expirationDateLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.expirationDateLayoutControlItem.Name = "expirationDateLayoutControlItem";
            this.expirationDateLayoutControlItem.Size = new System.Drawing.Size(279, 24);
            this.expirationDateLayoutControlItem.Text = "Expiration Date";
            this.expirationDateLayoutControlItem.TextSize = new System.Drawing.Size(74, 13);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(192, 154);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // createButton
            // 
            this.createButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.createButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.createButton.Location = new System.Drawing.Point(104, 154);
            this.createButton.Name = "createButton";
            this.createButton.Size = new System.Drawing.Size(82, 23);
            this.createButton.TabIndex = 1;
            this.createButton.Text = "Create Cards";
            this.createButton.Click += new System.EventHandler(this.createButton_Click);
            // 
            // priceEdit
            // 
            this.priceEdit.Location = new System.Drawing.Point(79, 50);
            this.priceEdit.Name = "priceEdit";
            this.priceEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.priceEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.priceEdit.Size = new System.Drawing.Size(198, 20);
            this.priceEdit.StyleController = this.layoutControl;
            this.priceEdit.TabIndex = 8;
            this.priceEdit.Validating += new System.ComponentModel.CancelEventHandler(this.handleEditorValidatingEvent);
            // 
            // priceLayoutControlItem
            // 
            this.priceLayoutControlItem.Control = this.priceEdit;
            this.priceLayoutControlItem.CustomizationFormText = "Nominal Price:";
            this.priceLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.priceLayoutControlItem.Name = "priceLayoutControlItem";
            this.priceLayoutControlItem.Size = new System.Drawing.Size(279, 24);
            this.priceLayoutControlItem.Text = "Nominal Price:";
            this.priceLayoutControlItem.TextSize = new System.Drawing.Size(74, 13);
            // 
            // PrepaidCardsForm
            // 
            this.AcceptButton = this.createButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(279, 189);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.createButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "PrepaidCardsForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "PrepaidCardsForm";
            this.Load += new System.EventHandler(this.PrepaidCardsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.quantityEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expirationDatePopupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportToFileButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardSeriesTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardSeriesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportToFileLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expirationDateLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
