/*
 * A dialog for one payment means that works with a PaymentMeansBean through callbacks. The
 * constructor hooks the bean's callbacks to form methods, and each one runs on the form's thread
 * through Invoke. Load sets the captions and shows or hides controls according to IsCreate and
 * IsReadOnly. Picking a type stores it in the bean and raises OnPaymentMeanPropertiesLoading. When
 * the bean reports that the properties are loaded, the editors and the info line are filled. OK
 * writes the edited values back and raises OnSave, and the form closes only when the bean raises
 * OnSaveComplete.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    /// <summary>
    /// Dialog of one payment means: in create mode the owner and the type are chosen first, then the
    /// type's properties are edited; otherwise the loaded payment means is shown with its owner,
    /// number and deposit info. The logic talks to it only through the bean's callbacks.
    /// </summary>
    internal class PaymentMeansForm : BaseForm
    {
        /// <summary>
        /// Holds all state shared with the logic: the captions, the IsCreate and IsReadOnly flags,
        /// the selected type, the user, and the Properties that the editors load and write back.
        /// </summary>
        private readonly PaymentMeansBean bean;

        private IContainer components;
        private DevExpress.XtraEditors.LabelControl userLabel;
        private DevExpress.XtraEditors.PopupContainerEdit userPopupContainerEdit;
        private DevExpress.XtraEditors.LabelControl typeLabel;
        private DevExpress.XtraEditors.ComboBoxEdit typeComboBoxEdit;
        private DevExpress.XtraEditors.GroupControl groupControl;
        private DevExpress.XtraEditors.LabelControl infoLabel;
        private CardLayoutEditorsControl layoutEditorsControl;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;

        /// <summary>
        /// Only builds the controls; the public constructor chains here before it wires the bean.
        /// </summary>
        private PaymentMeansForm()
        {
            InitializeComponent();
        }

        public PaymentMeansForm(PaymentMeansBean bean) : this()
        {
            this.bean = bean;
            // Control.Invoke runs each callback on the form's thread and waits for it, whatever
            // thread the bean raises it from, and it needs the window handle to exist.
            bean.OnPaymentMeanPropertiesLoaded = () => Invoke((MethodInvoker)PropertiesLoaded);
            bean.OnSetReadOnlyPaymentMean = () => Invoke((MethodInvoker)SetReadOnlyType);
            bean.OnUserSelected = () => Invoke((MethodInvoker)EnableSave);
            bean.OnSaveComplete = () => Invoke((MethodInvoker)Close);
            if (bean.IsCreate)
            {
                // The user picker exists only in create mode; it is bound to the user popup editor
                // and searches objects of type "users".
                bean.FindUserView = new FindUserView(userPopupContainerEdit) { ObjectType = "users" };
            }
        }

        public void SetGuiConvertersFactory(IGUIConvertersFactory factory)
        {
            layoutEditorsControl.SetGuiConvertersFactory(factory);
        }

        private void PaymentMeansForm_Load(object sender, EventArgs e)
        {
            Text = bean.FormCaption;
            groupControl.Text = bean.GroupCaption;
            okButton.Text = bean.OkButtonCaption;
            cancelButton.Text = bean.CancelButtonCaption;
            // The owner and the type are chosen only when creating; a loaded payment means shows
            // its info line instead.
            userLabel.Visible = userPopupContainerEdit.Visible = bean.IsCreate;
            typeLabel.Visible = typeComboBoxEdit.Visible = bean.IsCreate;
            infoLabel.Visible = !bean.IsCreate;
            okButton.Visible = !bean.IsReadOnly;
            if (bean.IsCreate)
            {
                ComboHelper.AddComboDictionaryItems(bean.PaymentSystemItems, typeComboBoxEdit);
                // No type starts out selected, so nothing loads until the user picks one; the
                // change handler ignores the resulting negative index.
                typeComboBoxEdit.SelectedIndex = -1;
            }
            // Properties is still null at this point in create mode, so OK starts out disabled.
            EnableSave();
        }

        private void PropertiesLoaded()
        {
            layoutEditorsControl.LoadObject(new ItemLayoutEditorsModel(bean.Properties, bean.Server));
            layoutEditorsControl.SetReadOnly(bean.IsReadOnly);
            // The label accepts HTML strings, so the three info parts are joined as they are, with
            // nothing placed between them.
            infoLabel.Text = bean.PlayerInfoText + bean.PmInfoText + bean.DepositInfoText;
            EnableSave();
        }

        /// <summary>
        /// The type given by the caller is selected, which loads its properties, and can no longer
        /// be changed.
        /// </summary>
        private void SetReadOnlyType()
        {
            ComboHelper.SelectItemByKey(bean.SelectedType, typeComboBoxEdit);
            typeComboBoxEdit.Enabled = false;
        }

        /// <summary>
        /// A new payment means needs its owner and its type; an existing one is saved as loaded.
        /// </summary>
        private void EnableSave()
        {
            // Example: in create mode with properties loaded but no user chosen, this gives false;
            // after a user is picked, OnUserSelected runs this again and it gives true.
            okButton.Enabled = bean.Properties != null && (!bean.IsCreate || bean.UserId != null);
        }

        private void typeComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (typeComboBoxEdit.SelectedIndex < 0)
            {
                return;
            }
            bean.SelectedType = typeComboBoxEdit.GetSelectedKey<BLBaseGUID>();
            // With no handler set, nothing loads and OK stays disabled.
            bean.OnPaymentMeanPropertiesLoading?.Invoke();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // When any editor fails validation, the dialog stays open and nothing is saved.
            if (!layoutEditorsControl.ValidateControls())
            {
                return;
            }
            // The edited values go back into bean.Properties, which the save reads.
            layoutEditorsControl.UpdateAndSaveModel();
            // The form stays open here; it closes only when the bean raises OnSaveComplete.
            bean.OnSave?.Invoke();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.userLabel = new DevExpress.XtraEditors.LabelControl();
            this.userPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.typeLabel = new DevExpress.XtraEditors.LabelControl();
            this.typeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl = new DevExpress.XtraEditors.GroupControl();
            this.infoLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutEditorsControl = new CardLayoutEditorsControl();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // userLabel
            // 
            this.userLabel.Location = new Point(12, 15);
            this.userLabel.Name = "userLabel";
            this.userLabel.Text = "User";
            // 
            // userPopupContainerEdit
            // 
            this.userPopupContainerEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.userPopupContainerEdit.Location = new Point(100, 12);
            this.userPopupContainerEdit.Name = "userPopupContainerEdit";
            this.userPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.userPopupContainerEdit.Size = new Size(322, 20);
            this.userPopupContainerEdit.TabIndex = 0;
            // 
            // typeLabel
            // 
            this.typeLabel.Location = new Point(12, 41);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Text = "Type";
            // 
            // typeComboBoxEdit
            // 
            this.typeComboBoxEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.typeComboBoxEdit.Location = new Point(100, 38);
            this.typeComboBoxEdit.Name = "typeComboBoxEdit";
            this.typeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.typeComboBoxEdit.Size = new Size(322, 20);
            this.typeComboBoxEdit.TabIndex = 1;
            this.typeComboBoxEdit.SelectedIndexChanged += new EventHandler(this.typeComboBoxEdit_SelectedIndexChanged);
            // 
            // groupControl
            // 
            this.groupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupControl.Controls.Add(this.layoutEditorsControl);
            this.groupControl.Controls.Add(this.infoLabel);
            this.groupControl.Location = new Point(12, 66);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new Size(410, 330);
            this.groupControl.TabIndex = 2;
            // 
            // infoLabel
            // 
            this.infoLabel.AllowHtmlString = true;
            this.infoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.infoLabel.Dock = DockStyle.Top;
            this.infoLabel.Name = "infoLabel";
            // 
            // layoutEditorsControl
            // 
            this.layoutEditorsControl.Dock = DockStyle.Fill;
            this.layoutEditorsControl.Name = "layoutEditorsControl";
            this.layoutEditorsControl.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.Location = new Point(266, 405);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.Location = new Point(347, 405);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // PaymentMeansForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(434, 440);
            this.Controls.Add(this.userLabel);
            this.Controls.Add(this.userPopupContainerEdit);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.typeComboBoxEdit);
            this.Controls.Add(this.groupControl);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.MinimumSize = new Size(450, 478);
            this.Name = "PaymentMeansForm";
            this.ShowIcon = false;
            this.Load += new EventHandler(this.PaymentMeansForm_Load);
            this.groupControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
