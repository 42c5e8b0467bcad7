/*
 * A DevExpress dialog for choosing a geo-IP provider, activating it, saving its update period,
 * starting a database update and looking up the country, region and city of an IP address. The
 * form does no lookups itself. Each click handler copies inputs onto the GeoIpBean, disables the
 * matching buttons and calls a delegate on the bean if one is set. The constructor hands the bean
 * five UpdateGUIAfter callbacks. Each callback runs its body through Invoke, re-enables buttons,
 * and on success refreshes the display from bean.SelectedProvider. All buttons start disabled and
 * stay so until a callback turns them back on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GeoIP
{
    internal class GeoIpForm : BaseForm
    {
        /// <summary>
        /// The bean is shared both ways: the form writes the selected type, IP and period into it,
        /// and reads provider state and lookup results back from it.
        /// </summary>
        private readonly GeoIpBean bean;

        /// <summary>
        /// This runs before the public constructor's body, so the bean is not yet assigned here and
        /// nothing in this body may use it.
        /// </summary>
        private GeoIpForm()
        {
            InitializeComponent();

            DevExpressControlHelper.IncludeBarManager(this);
            // These lines replace the designer placeholder texts, so the labels stay empty until
            // real data arrives.
            releaseDateLabelControl.Text = string.Empty;
            lastUpdateDateLabelControl.Text = string.Empty;
            ClearIpLocation();
            DevExpressControlHelper.SetTextEditMask(updatePeriodTextEdit, LocalValidityMasks.Integer3);
            DevExpressControlHelper.SetTextEditMask(ipEdit, LocalValidityMasks.Ip);
            // The IP field must be non-empty; checkButton_Click relies on Validate() to enforce
            // this before calling the bean.
            dxValidationProvider.SetValidationRule(ipEdit, new RequiredValidationRule());
            // Only the callbacks re-enable these buttons, so the form is inert until the bean
            // reports back.
            EnableButtons(false);
        }

        public GeoIpForm(GeoIpBean bean) : this()
        {
            this.bean = bean;

            // These are the bean's only route back to the form. Each one wraps its work in Invoke,
            // so it can be called from a thread other than the form's.
            bean.UpdateGUIAfterLoading = UpdateGUIAfterLoading;
            bean.UpdateGUIAfterActivationProvider = UpdateGUIAfterActivationProvider;
            bean.UpdateGUIAfterIpChecking = UpdateGUIAfterIpChecking;
            bean.UpdateGUIAfterSaving = UpdateGUIAfterSaving;
            bean.UpdateGUIAfterUpdateDb = UpdateGUIAfterUpdateDb;
        }

        private ProviderTypeItem SelectedProvider
        {
            // This is null while nothing is selected. The cast holds because GeoIpForm_Load adds
            // only ProviderTypeItem entries.
            get { return (ProviderTypeItem)providerEdit.SelectedItem; }
            set { providerEdit.SelectedItem = value; }
        }

        private int UpdatePeriod
        {
            // EditValue may hold a boxed int, text or null. An empty or unreadable value keeps the
            // selected provider's current period.
            get
            {
                int period;
                // For example, text "14" gives 14, while an empty field gives
                // bean.SelectedProvider.UpdatePeriodDays.
                return int.TryParse(Convert.ToString(updatePeriodTextEdit.EditValue), out period) ? period : bean.SelectedProvider.UpdatePeriodDays;
            }
            set { updatePeriodTextEdit.EditValue = value; }
        }

        private void EnableButtons(bool enable)
        {
            EnableActive(enable);
            saveButton.Enabled = enable;
            EnableUpdate(enable);
        }

        private void ClearIpLocation()
        {
            countryLabelControl.Text = string.Empty;
            cityLabelControl.Text = string.Empty;
            regionLabelControl.Text = string.Empty;
        }

        private void ClearErrors()
        {
            dxValidationProvider.RemoveControlError(ipEdit);
        }

        private void EnableActive(bool enable)
        {
            activateButton.Enabled = enable;
        }

        private void EnableUpdate(bool enable)
        {
            updateButton.Enabled = enable;
        }

        private void EnableCheckIp(bool enable)
        {
            checkButton.Enabled = enable;
        }

        private void UpdateGUIAfterLoading(bool isLoaded)
        {
            // Every button is re-enabled even when loading failed; only the provider details are
            // skipped.
            Invoke(new MethodInvoker(() =>
            {
                EnableButtons(true);
                if (isLoaded)
                {
                    BLGeoIpProvider selectedProvider = bean.SelectedProvider;
                    // Check IP is usable only when the provider's type differs from the bean's
                    // None type.
                    checkIPGroupControl.Enabled = !selectedProvider.Type.Equals(bean.GeoIpProviderTypes.None);
                    // Activate is offered only for a provider that is not already active.
                    EnableActive(!selectedProvider.Active);
                    // The combo has no selection on first load, so the item matching the
                    // provider's type is picked by Id.
                    if (SelectedProvider == null)
                    {
                        IDictionary<BLBaseGUID, ProviderTypeItem> items = new Dictionary<BLBaseGUID, ProviderTypeItem>(providerEdit.Properties.Items.Count);
                        foreach (ProviderTypeItem providerTypeItem in providerEdit.Properties.Items)
                        {
                            // Add throws on a duplicate Id, and the indexer below throws
                            // KeyNotFoundException if no item has the provider's type.
                            items.Add(providerTypeItem.Id, providerTypeItem);
                        }
                        SelectedProvider = items[selectedProvider.Type];
                    }
                    UpdateProviderInfo();
                }
            }));
        }

        private void UpdateGUIAfterActivationProvider(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                EnableButtons(true);
                if (isLoaded)
                {
                    UpdateProviderInfo();
                }
            }));
        }

        private void UpdateGUIAfterIpChecking(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                // Only Check is re-enabled, matching checkButton_Click, which disables only that
                // button.
                EnableCheckIp(true);
                if (isLoaded)
                {
                    IpLocation ipLocation = bean.IpLocation;
                    countryLabelControl.Text = ipLocation.Country;
                    regionLabelControl.Text = ipLocation.RegionName;
                    cityLabelControl.Text = ipLocation.City;
                }
            }));
        }

        private void UpdateGUIAfterUpdateDb(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                // Only Update is re-enabled, matching updateButton_Click, which disables only that
                // button.
                EnableUpdate(true);
                if (isLoaded)
                {
                    UpdateProviderInfo();
                }
            }));
        }

        private void UpdateProviderInfo()
        {
            // BeginUpdate and EndUpdate batch the Active changes so the combo re-reads every
            // item's ToString text once.
            providerEdit.Properties.Items.BeginUpdate();
            BLGeoIpProvider selectedProvider = bean.SelectedProvider;
            foreach (ProviderTypeItem providerTypeItem in providerEdit.Properties.Items)
            {
                // At most one item is marked: the one whose Id equals the provider's type, and
                // only if that provider is active. For example, an active type A shows "A
                // (Active)" and all other items show their plain names.
                providerTypeItem.Active = providerTypeItem.Id.Equals(selectedProvider.Type) && selectedProvider.Active;
            }
            providerEdit.Properties.Items.EndUpdate();

            DateTime? releaseDate = selectedProvider.ReleaseDate;
            // A null date leaves the label's previous text in place.
            if (releaseDate != null)
            {
                releaseDateLabelControl.Text = ((DateTime)releaseDate).ToShortDateString();
            }

            DateTime? lastUpdateDate = selectedProvider.LastUpdateDate;
            if (lastUpdateDate != null)
            {
                lastUpdateDateLabelControl.Text = ((DateTime)lastUpdateDate).ToShortDateString();
            }

            // This must follow the last-update text assignment, because it appends to that text.
            UpdateLastUpdateDateLabel(selectedProvider.UpdateInProgress);

            // This overwrites any period the user typed but has not saved.
            UpdatePeriod = selectedProvider.UpdatePeriodDays;
        }

        private void UpdateLastUpdateDateLabel(bool updateInProgress)
        {
            if (updateInProgress)
            {
                // The suffix is appended, not assigned. updateButton_Click adds it at once, and a
                // later UpdateProviderInfo replaces it only when LastUpdateDate is non-null.
                lastUpdateDateLabelControl.Text += " (updating...)";
            }
        }

        private void UpdateGUIAfterSaving(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                EnableButtons(true);
                if (isLoaded)
                {
                    UpdateProviderInfo();
                }
            }));
        }

        private void GeoIpForm_Load(object sender, EventArgs e)
        {
            foreach (KeyValuePair<BLBaseGUID, string> providerType in bean.ProviderTypes)
            {
                var providerTypeItem = new ProviderTypeItem(providerType.Key, providerType.Value);
                providerEdit.Properties.Items.Add(providerTypeItem);
            }
            // The form can widen up to twice its loaded width but can never change height.
            MinimumSize = new Size(Width, Height);
            MaximumSize = new Size(2 * Width, Height);
        }

        private void activateButton_Click(object sender, EventArgs e)
        {
            // Activation targets whatever the combo shows, which the bean is told about before its
            // delegate runs.
            bean.SelectedProviderType = SelectedProvider.Id;
            ClearErrors();
            EnableButtons(false);
            if (bean.ActivateProvider != null)
            {
                bean.ActivateProvider();
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // The period is written into the bean's provider object first, so Save sees it; an
            // unparsable entry keeps the old value.
            bean.SelectedProvider.UpdatePeriodDays = UpdatePeriod;
            ClearErrors();
            EnableButtons(false);
            if (bean.Save != null)
            {
                bean.Save();
            }
        }

        private void checkButton_Click(object sender, EventArgs e)
        {
            // When the required rule fails, the validation provider marks ipEdit and the bean is
            // not called.
            if (!dxValidationProvider.Validate())
            {
                return;
            }
            bean.Ip = ipEdit.Text;
            // Old results are cleared so they are not shown beside the new IP while the lookup
            // runs.
            ClearIpLocation();
            EnableCheckIp(false);
            if (bean.CheckIP != null)
            {
                bean.CheckIP();
            }
        }

        private void updateButton_Click(object sender, EventArgs e)
        {
            // The "(updating...)" suffix is shown at once, before the bean's work starts.
            UpdateLastUpdateDateLabel(true);
            ClearErrors();
            EnableUpdate(false);
            if (bean.UpdateDB != null)
            {
                bean.UpdateDB();
            }
        }

        private void providerEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            ClearErrors();
            // Each selection change, whether made by the user or by UpdateGUIAfterLoading, passes
            // the new type to the bean and disables all buttons until a callback answers.
            bean.SelectedProviderType = SelectedProvider.Id;
            ClearErrors();
            EnableButtons(false);
            if (bean.ChangeProvider != null)
            {
                bean.ChangeProvider();
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A combo entry that pairs a provider type Id with its display name. The combo shows
        /// ToString, so setting Active changes the visible text.
        /// </summary>
        private class ProviderTypeItem
        {
            private readonly BLBaseGUID id;
            private readonly string type;
            private bool active;

            public ProviderTypeItem(BLBaseGUID id, string type)
            {
                this.id = id;
                this.type = type;
            }

            public BLBaseGUID Id
            {
                get { return id; }
            }

            public bool Active
            {
                set { active = value; }
            }

            public override string ToString()
            {
                // For example, type "Local" with Active set shows "Local (Active)".
                return !active ? type : string.Format("{0} (Active)", type);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only on an explicit dispose are the designer components released; a finalizer call
            // skips them and goes straight to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private DevExpress.XtraEditors.SimpleButton activateButton;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton updateButton;
        private DevExpress.XtraEditors.TextEdit ipEdit;
        private DevExpress.XtraEditors.ComboBoxEdit providerEdit;
        private DevExpress.XtraEditors.SimpleButton checkButton;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private GroupControl checkIPGroupControl;
        private LabelControl checkLabelControl;
        private LabelControl providerLabelControl;
        private GroupControl geoIPListGroupControl;
        private LabelControl releaseDateTextLabelControl;
        private LabelControl lastUpdateDateTextLabelControl;
        private LabelControl cityTextLabelControl;
        private LabelControl countryTextLabelControl;
        private LabelControl lastUpdateDateLabelControl;
        private LabelControl releaseDateLabelControl;
        private LabelControl cityLabelControl;
        private LabelControl countryLabelControl;
        private DXValidationProvider dxValidationProvider;
        private TextEdit updatePeriodTextEdit;
        private LabelControl updatePeriodLabelControl;
        private LabelControl regionLabelControl;
        private LabelControl regionTextLabelControl;
        private LabelControl daysLabelControl;
        #endregion

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.activateButton = new DevExpress.XtraEditors.SimpleButton();
            this.checkButton = new DevExpress.XtraEditors.SimpleButton();
            this.ipEdit = new DevExpress.XtraEditors.TextEdit();
            this.providerEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.updateButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.checkIPGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.regionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.regionTextLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.cityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.countryLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.cityTextLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.countryTextLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.checkLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.providerLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.geoIPListGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.updatePeriodTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.updatePeriodLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.lastUpdateDateLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.releaseDateLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.lastUpdateDateTextLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.releaseDateTextLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.daysLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ipEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.providerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIPGroupControl)).BeginInit();
            this.checkIPGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.geoIPListGroupControl)).BeginInit();
            this.geoIPListGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updatePeriodTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // activateButton
            // 
            this.activateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.activateButton.Location = new System.Drawing.Point(250, 27);
            this.activateButton.Name = "activateButton";
            this.activateButton.Size = new System.Drawing.Size(75, 23);
            this.activateButton.TabIndex = 2;
            this.activateButton.Text = "Activate";
            this.activateButton.Click += new System.EventHandler(this.activateButton_Click);
            // 
            // checkButton
            // 
            this.checkButton.Location = new System.Drawing.Point(159, 28);
            this.checkButton.Name = "checkButton";
            this.checkButton.Size = new System.Drawing.Size(75, 23);
            this.checkButton.TabIndex = 2;
            this.checkButton.Text = "Check";
            this.checkButton.Click += new System.EventHandler(this.checkButton_Click);
            // 
            // ipEdit
            // 
            this.ipEdit.Location = new System.Drawing.Point(44, 30);
            this.ipEdit.Name = "ipEdit";
            this.ipEdit.Size = new System.Drawing.Size(109, 20);
            this.ipEdit.TabIndex = 1;
            // 
            // providerEdit
            // 
            this.providerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.providerEdit.Location = new System.Drawing.Point(54, 28);
            this.providerEdit.Name = "providerEdit";
            this.providerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.providerEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.providerEdit.Size = new System.Drawing.Size(190, 20);
            this.providerEdit.TabIndex = 1;
            this.providerEdit.SelectedValueChanged += new System.EventHandler(this.providerEdit_SelectedValueChanged);
            // 
            // updateButton
            // 
            this.updateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updateButton.Location = new System.Drawing.Point(256, 108);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(69, 23);
            this.updateButton.TabIndex = 10;
            this.updateButton.Text = "Update DB";
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(173, 108);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(77, 23);
            this.saveButton.TabIndex = 9;
            this.saveButton.Text = "Save Settings";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(267, 274);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // checkIPGroupControl
            // 
            this.checkIPGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkIPGroupControl.Controls.Add(this.regionLabelControl);
            this.checkIPGroupControl.Controls.Add(this.regionTextLabelControl);
            this.checkIPGroupControl.Controls.Add(this.cityLabelControl);
            this.checkIPGroupControl.Controls.Add(this.countryLabelControl);
            this.checkIPGroupControl.Controls.Add(this.cityTextLabelControl);
            this.checkIPGroupControl.Controls.Add(this.countryTextLabelControl);
            this.checkIPGroupControl.Controls.Add(this.checkLabelControl);
            this.checkIPGroupControl.Controls.Add(this.ipEdit);
            this.checkIPGroupControl.Controls.Add(this.checkButton);
            this.checkIPGroupControl.Location = new System.Drawing.Point(11, 158);
            this.checkIPGroupControl.Name = "checkIPGroupControl";
            this.checkIPGroupControl.Size = new System.Drawing.Size(331, 106);
            this.checkIPGroupControl.TabIndex = 1;
            this.checkIPGroupControl.Text = "Check IP";
            // 
            // regionLabelControl
            // 
            this.regionLabelControl.Location = new System.Drawing.Point(52, 69);
            this.regionLabelControl.Name = "regionLabelControl";
            this.regionLabelControl.Size = new System.Drawing.Size(30, 13);
            this.regionLabelControl.TabIndex = 6;
            this.regionLabelControl.Text = "region";
            // 
            // regionTextLabelControl
            // 
            this.regionTextLabelControl.Location = new System.Drawing.Point(5, 69);
            this.regionTextLabelControl.Name = "regionTextLabelControl";
            this.regionTextLabelControl.Size = new System.Drawing.Size(37, 13);
            this.regionTextLabelControl.TabIndex = 5;
            this.regionTextLabelControl.Text = "Region:";
            // 
            // cityLabelControl
            // 
            this.cityLabelControl.Location = new System.Drawing.Point(52, 86);
            this.cityLabelControl.Name = "cityLabelControl";
            this.cityLabelControl.Size = new System.Drawing.Size(17, 13);
            this.cityLabelControl.TabIndex = 8;
            this.cityLabelControl.Text = "city";
            // 
            // countryLabelControl
            // 
            this.countryLabelControl.Location = new System.Drawing.Point(52, 52);
            this.countryLabelControl.Name = "countryLabelControl";
            this.countryLabelControl.Size = new System.Drawing.Size(37, 13);
            this.countryLabelControl.TabIndex = 4;
            this.countryLabelControl.Text = "country";
            // 
            // cityTextLabelControl
            // 
            this.cityTextLabelControl.Location = new System.Drawing.Point(5, 86);
            this.cityTextLabelControl.Name = "cityTextLabelControl";
            this.cityTextLabelControl.Size = new System.Drawing.Size(23, 13);
            this.cityTextLabelControl.TabIndex = 7;
            this.cityTextLabelControl.Text = "City:";
            // 
            // countryTextLabelControl
            // 
            this.countryTextLabelControl.Location = new System.Drawing.Point(5, 52);
            this.countryTextLabelControl.Name = "countryTextLabelControl";
            this.countryTextLabelControl.Size = new System.Drawing.Size(43, 13);
            this.countryTextLabelControl.TabIndex = 3;
            this.countryTextLabelControl.Text = "Country:";
            // 
            // checkLabelControl
            // 
            this.checkLabelControl.Location = new System.Drawing.Point(5, 33);
            this.checkLabelControl.Name = "checkLabelControl";
            this.checkLabelControl.Size = new System.Drawing.Size(33, 13);
            this.checkLabelControl.TabIndex = 0;
            this.checkLabelControl.Text = "Check:";
            // 
            // providerLabelControl
            // 
            this.providerLabelControl.Location = new System.Drawing.Point(5, 31);
            this.providerLabelControl.Name = "providerLabelControl";
            this.providerLabelControl.Size = new System.Drawing.Size(44, 13);
            this.providerLabelControl.TabIndex = 0;
            this.providerLabelControl.Text = "Provider:";
            // 
            // geoIPListGroupControl
            // 
            this.geoIPListGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.geoIPListGroupControl.Controls.Add(this.daysLabelControl);
            this.geoIPListGroupControl.Controls.Add(this.updatePeriodTextEdit);
            this.geoIPListGroupControl.Controls.Add(this.updatePeriodLabelControl);
            this.geoIPListGroupControl.Controls.Add(this.lastUpdateDateLabelControl);
            this.geoIPListGroupControl.Controls.Add(this.releaseDateLabelControl);
            this.geoIPListGroupControl.Controls.Add(this.lastUpdateDateTextLabelControl);
            this.geoIPListGroupControl.Controls.Add(this.releaseDateTextLabelControl);
            this.geoIPListGroupControl.Controls.Add(this.providerLabelControl);
            this.geoIPListGroupControl.Controls.Add(this.providerEdit);
            this.geoIPListGroupControl.Controls.Add(this.activateButton);
            this.geoIPListGroupControl.Controls.Add(this.updateButton);
            this.geoIPListGroupControl.Controls.Add(this.saveButton);
            this.geoIPListGroupControl.Location = new System.Drawing.Point(11, 12);
            this.geoIPListGroupControl.Name = "geoIPListGroupControl";
            this.geoIPListGroupControl.Size = new System.Drawing.Size(331, 140);
            this.geoIPListGroupControl.TabIndex = 0;
            this.geoIPListGroupControl.Text = "Geo-IP List";
            // 
            // updatePeriodTextEdit
            // 
            this.updatePeriodTextEdit.Location = new System.Drawing.Point(83, 89);
            this.updatePeriodTextEdit.Name = "updatePeriodTextEdit";
            this.updatePeriodTextEdit.Size = new System.Drawing.Size(34, 20);
            this.updatePeriodTextEdit.TabIndex = 8;
            // 
            // updatePeriodLabelControl
            // 
            this.updatePeriodLabelControl.Location = new System.Drawing.Point(5, 92);
            this.updatePeriodLabelControl.Name = "updatePeriodLabelControl";
            this.updatePeriodLabelControl.Size = new System.Drawing.Size(72, 13);
            this.updatePeriodLabelControl.TabIndex = 7;
            this.updatePeriodLabelControl.Text = "Update Period:";
            // 
            // lastUpdateDateLabelControl
            // 
            this.lastUpdateDateLabelControl.Location = new System.Drawing.Point(83, 71);
            this.lastUpdateDateLabelControl.Name = "lastUpdateDateLabelControl";
            this.lastUpdateDateLabelControl.Size = new System.Drawing.Size(75, 13);
            this.lastUpdateDateLabelControl.TabIndex = 6;
            this.lastUpdateDateLabelControl.Text = "lastUpdateDate";
            // 
            // releaseDateLabelControl
            // 
            this.releaseDateLabelControl.Location = new System.Drawing.Point(83, 52);
            this.releaseDateLabelControl.Name = "releaseDateLabelControl";
            this.releaseDateLabelControl.Size = new System.Drawing.Size(58, 13);
            this.releaseDateLabelControl.TabIndex = 4;
            this.releaseDateLabelControl.Text = "releaseDate";
            // 
            // lastUpdateDateTextLabelControl
            // 
            this.lastUpdateDateTextLabelControl.Location = new System.Drawing.Point(5, 71);
            this.lastUpdateDateTextLabelControl.Name = "lastUpdateDateTextLabelControl";
            this.lastUpdateDateTextLabelControl.Size = new System.Drawing.Size(62, 13);
            this.lastUpdateDateTextLabelControl.TabIndex = 5;
            this.lastUpdateDateTextLabelControl.Text = "Last Update:";
            // 
            // releaseDateTextLabelControl
            // 
            this.releaseDateTextLabelControl.Location = new System.Drawing.Point(5, 52);
            this.releaseDateTextLabelControl.Name = "releaseDateTextLabelControl";
            this.releaseDateTextLabelControl.Size = new System.Drawing.Size(68, 13);
            this.releaseDateTextLabelControl.TabIndex = 3;
            this.releaseDateTextLabelControl.Text = "Release Date:";
            // 
            // daysLabelControl
            // 
            this.daysLabelControl.Location = new System.Drawing.Point(123, 92);
            this.daysLabelControl.Name = "daysLabelControl";
            this.daysLabelControl.Size = new System.Drawing.Size(23, 13);
            this.daysLabelControl.TabIndex = 11;
            this.daysLabelControl.Text = "days";
            // 
            // GeoIpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 309);
            this.Controls.Add(this.geoIPListGroupControl);
            this.Controls.Add(this.checkIPGroupControl);
            this.Controls.Add(this.closeButton);
            this.MaximizeBox = false;
            this.Name = "GeoIpForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "GeoIpForm";
            this.Load += new System.EventHandler(this.GeoIpForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ipEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.providerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIPGroupControl)).EndInit();
            this.checkIPGroupControl.ResumeLayout(false);
            this.checkIPGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.geoIPListGroupControl)).EndInit();
            this.geoIPListGroupControl.ResumeLayout(false);
            this.geoIPListGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updatePeriodTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
