/*
 * WinForms control that lets the user pick a contest paytable template from a combo box and start
 * edit, delete and add through a bean. Init must be called before anything else. It wires the
 * bean's OnLoad, OnEdit, OnAdd and OnDelete callbacks to this control and can insert a NULL_TEXT
 * placeholder meaning no template. Those callbacks switch to the control's thread with Invoke and
 * fill or patch the combo box. The hyperlinks call the bean's Edit, Delete and Add delegates, and
 * Save writes the selected Guid back to the bean. The edit and delete links show only while a real
 * template is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates
{
    internal class ContestPaytableTemplatesControl : BaseInvokeControl
    {
        private static readonly string NULL_TEXT = Resources.NULL_TEXT;
        private ContestPaytableTemplatesBean bean;
        /// <summary>
        /// When true, the list starts with the NULL_TEXT placeholder and no template is a valid
        /// pick. When false, OnLoad falls back to the first entry.
        /// </summary>
        private bool needEmptyItem;
        /// <summary>
        /// This only gates the delete link. ShowDelete ANDs it with the current selection state.
        /// </summary>
        private bool showDelete;

        private IContainer components;
        private FlowLayoutPanel paytableTemplateLinksFlowLayoutPanel;
        private HyperLinkEdit editHyperLinkEdit;
        private HyperLinkEdit deleteHyperLinkEdit;
        private HyperLinkEdit addHyperLinkEdit;
        private ComboBoxEdit paytableTemplateComboBoxEdit;

        public ContestPaytableTemplatesControl()
        {
            InitializeComponent();
            // The links start hidden because nothing is selected yet.
            ShowLinks(false);
        }

        public void Init(ContestPaytableTemplatesBean paytableBean, bool addEmptyItem, bool allowDelete)
        {
            bean = paytableBean;
            needEmptyItem = addEmptyItem;
            showDelete = allowDelete;

            // Applies the new showDelete value to the delete link without changing the edit link.
            ShowDelete(false);

            bean.OnLoad = OnLoad;
            bean.OnEdit = OnEdit;
            bean.OnAdd = OnAdd;
            bean.OnDelete = OnDelete;

            if (needEmptyItem)
            {
                paytableTemplateComboBoxEdit.Properties.Items.Add(NULL_TEXT);
                paytableTemplateComboBoxEdit.SelectedIndex = 0;
            }
        }

        public void SetValidationProvider(DXValidationProvider validationProvider)
        {
            // Rejects both an empty selection and the placeholder, so the user must choose a real
            // template to pass validation.
            ChainValidationRule rule = new ChainValidationRule(
                new RequiredValidationRule(),
                new NotEqualsValidationRule(NULL_TEXT, Resources.VALUE_CANT_BE_EMPTY));

            validationProvider.SetValidationRule(paytableTemplateComboBoxEdit, rule);
        }

        private void OnLoad(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    // The templates themselves are the items. The combo box shows each one's
                    // ToString text, and SelectedItem is the template object.
                    paytableTemplateComboBoxEdit.Properties.Items.AddRange(new
                        List<ContestPaytableTemplate>(bean.PayTableTemplates.Values));

                    BLBaseGUID paytableTemplateId = bean.PaytableTemplateId;

                    // A saved id that matches no loaded template is skipped, so the dictionary
                    // lookup never sees a missing key.
                    if (paytableTemplateId != null && bean.PayTableTemplates.ContainsKey(paytableTemplateId))
                    {
                        SelectedPaytableTemplate = bean.PayTableTemplates[paytableTemplateId];
                    }

                    // Without a placeholder the first entry is selected when the saved id above
                    // selected nothing.
                    if (!needEmptyItem && SelectedPaytableTemplate == null)
                    {
                        paytableTemplateComboBoxEdit.SelectedIndex = 0;
                    }
                }
            }));
        }

        private void OnAdd(bool isLoaded, ContestPaytableTemplate leaderboardPaytableTemplate)
        {
            if (isLoaded)
            {
                Invoke(new MethodInvoker(() =>
                {
                    // If a successful call returns null, the list stays unchanged.
                    if (leaderboardPaytableTemplate != null)
                    {
                        paytableTemplateComboBoxEdit.Properties.Items.Add(leaderboardPaytableTemplate);
                        SelectedPaytableTemplate = leaderboardPaytableTemplate;
                    }
                }));
            }
        }

        private void OnEdit(bool isLoaded, ContestPaytableTemplate leaderboardPaytableTemplate)
        {
            if (isLoaded)
            {
                if (leaderboardPaytableTemplate == null)
                {
                    return;
                }

                Invoke(new MethodInvoker(() =>
                {
                    // BeginUpdate and EndUpdate batch the remove, insert and reselect into one
                    // refresh.
                    paytableTemplateComboBoxEdit.Properties.BeginUpdate();
                    ContestPaytableTemplate selectedTemplate = SelectedPaytableTemplate;
                    // The returned object replaces the listed one at the same index, so later
                    // edits and Save use the server's version. For example, editing the entry at
                    // index 2 puts the new template back at index 2.
                    int index = paytableTemplateComboBoxEdit.Properties.Items.IndexOf(selectedTemplate);
                    paytableTemplateComboBoxEdit.Properties.Items.Remove(selectedTemplate);
                    paytableTemplateComboBoxEdit.Properties.Items.Insert(index, leaderboardPaytableTemplate);
                    SelectedPaytableTemplate = leaderboardPaytableTemplate;
                    paytableTemplateComboBoxEdit.Properties.EndUpdate();
                }));
            }
        }

        private ContestPaytableTemplate SelectedPaytableTemplate
        {
            get
            {
                // Both no selection and the placeholder map to null, so callers never receive the
                // NULL_TEXT string as a template.
                if (paytableTemplateComboBoxEdit.SelectedItem == null)
                {
                    return null;
                }

                if (paytableTemplateComboBoxEdit.SelectedItem.Equals(NULL_TEXT))
                {
                    return null;
                }

                return (ContestPaytableTemplate)paytableTemplateComboBoxEdit.SelectedItem;
            }
            set
            {
                // Null selects the placeholder string; OnDelete uses this to return to no
                // template.
                if (value == null)
                {
                    paytableTemplateComboBoxEdit.SelectedItem = NULL_TEXT;
                }
                else
                {
                    paytableTemplateComboBoxEdit.SelectedItem = value;
                }
            }
        }

        private BLBaseGUID SelectedPaytableTemplateId
        {
            get
            {
                ContestPaytableTemplate selectedTemplate = SelectedPaytableTemplate;

                return selectedTemplate == null ? null : selectedTemplate.Guid;
            }
        }

        private void ShowLinks(bool show)
        {
            editHyperLinkEdit.Visible = show;
            ShowDelete(show);
        }

        private void ShowDelete(bool show)
        {
            // For example, allowDelete false keeps delete hidden even while a template is
            // selected.
            deleteHyperLinkEdit.Visible = showDelete && show;
        }

        private void OnDelete(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    // With a placeholder, the selected entry is removed and the placeholder
                    // selected. Otherwise the selected entry is removed from the list.
                    if (needEmptyItem)
                    {
                        ContestPaytableTemplate deletedTemplate = SelectedPaytableTemplate;
                        SelectedPaytableTemplate = null;
                        if (deletedTemplate != null)
                        {
                            paytableTemplateComboBoxEdit.Properties.Items.Remove(deletedTemplate);
                        }
                    }
                    else
                    {
                        DevExpressControlHelper.RemoveSelectedComboBoxItem(paytableTemplateComboBoxEdit);
                    }
                }
            }));
        }

        private void editHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marks the event handled so the editor does no default link processing of its caption
            // text.
            e.Handled = true;

            if (bean.Edit != null)
            {
                // The bean receives the template object, and the result comes back through OnEdit.
                bean.Edit(SelectedPaytableTemplate);
            }
        }

        private void deleteHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;

            if (bean.Delete != null)
            {
                // Only the Guid is sent. The list changes later in OnDelete, which removes
                // whatever is selected at that point.
                bean.Delete(SelectedPaytableTemplateId);
            }
        }

        private void addHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;

            if (bean.Add != null)
            {
                bean.Add();
            }
        }

        private void paytableTemplateComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            // Runs on every selection change, including those made in code by OnLoad, OnAdd,
            // OnEdit and OnDelete.
            bool show = SelectedPaytableTemplate != null;
            ShowLinks(show);
        }

        public void Save()
        {
            // This is null when nothing or the placeholder is selected, which clears the stored
            // id.
            bean.PaytableTemplateId = SelectedPaytableTemplateId;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The link panel is anchored top-right beside a combo box that stretches left to right.
        /// Sorted orders the entries by text, and DisableTextEditor limits input to picking from
        /// the list.
        /// </summary>
        private void InitializeComponent()
        {
            paytableTemplateLinksFlowLayoutPanel = new FlowLayoutPanel();
            editHyperLinkEdit = new HyperLinkEdit();
            deleteHyperLinkEdit = new HyperLinkEdit();
            addHyperLinkEdit = new HyperLinkEdit();
            paytableTemplateComboBoxEdit = new ComboBoxEdit();
            paytableTemplateLinksFlowLayoutPanel.SuspendLayout();
            ((ISupportInitialize)editHyperLinkEdit.Properties).BeginInit();
            ((ISupportInitialize)deleteHyperLinkEdit.Properties).BeginInit();
            ((ISupportInitialize)addHyperLinkEdit.Properties).BeginInit();
            ((ISupportInitialize)paytableTemplateComboBoxEdit.Properties).BeginInit();
            SuspendLayout();

            paytableTemplateLinksFlowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            paytableTemplateLinksFlowLayoutPanel.Controls.Add(editHyperLinkEdit);
            paytableTemplateLinksFlowLayoutPanel.Controls.Add(deleteHyperLinkEdit);
            paytableTemplateLinksFlowLayoutPanel.Controls.Add(addHyperLinkEdit);
            paytableTemplateLinksFlowLayoutPanel.Location = new Point(197, 3);
            paytableTemplateLinksFlowLayoutPanel.Name = "paytableTemplateLinksFlowLayoutPanel";
            paytableTemplateLinksFlowLayoutPanel.Size = new Size(113, 22);
            paytableTemplateLinksFlowLayoutPanel.TabIndex = 9;
            paytableTemplateLinksFlowLayoutPanel.WrapContents = false;

            editHyperLinkEdit.Anchor = AnchorStyles.None;
            editHyperLinkEdit.EditValue = "Edit";
            editHyperLinkEdit.Location = new Point(3, 3);
            editHyperLinkEdit.Name = "editHyperLinkEdit";
            editHyperLinkEdit.Properties.Appearance.BackColor = Color.Transparent;
            editHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            editHyperLinkEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            editHyperLinkEdit.Size = new Size(27, 18);
            editHyperLinkEdit.TabIndex = 0;
            editHyperLinkEdit.OpenLink += editHyperLinkEdit_OpenLink;

            deleteHyperLinkEdit.Anchor = AnchorStyles.None;
            deleteHyperLinkEdit.EditValue = "Delete";
            deleteHyperLinkEdit.Location = new Point(36, 3);
            deleteHyperLinkEdit.Name = "deleteHyperLinkEdit";
            deleteHyperLinkEdit.Properties.Appearance.BackColor = Color.Transparent;
            deleteHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            deleteHyperLinkEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            deleteHyperLinkEdit.Size = new Size(40, 18);
            deleteHyperLinkEdit.TabIndex = 2;
            deleteHyperLinkEdit.OpenLink += deleteHyperLinkEdit_OpenLink;

            addHyperLinkEdit.Anchor = AnchorStyles.None;
            addHyperLinkEdit.EditValue = "Add";
            addHyperLinkEdit.Location = new Point(82, 3);
            addHyperLinkEdit.Name = "addHyperLinkEdit";
            addHyperLinkEdit.Properties.Appearance.BackColor = Color.Transparent;
            addHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            addHyperLinkEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            addHyperLinkEdit.Size = new Size(28, 18);
            addHyperLinkEdit.TabIndex = 1;
            addHyperLinkEdit.OpenLink += addHyperLinkEdit_OpenLink;

            paytableTemplateComboBoxEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            paytableTemplateComboBoxEdit.Location = new Point(3, 4);
            paytableTemplateComboBoxEdit.Name = "paytableTemplateComboBoxEdit";
            paytableTemplateComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            paytableTemplateComboBoxEdit.Properties.Sorted = true;
            paytableTemplateComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            paytableTemplateComboBoxEdit.Size = new Size(192, 20);
            paytableTemplateComboBoxEdit.TabIndex = 8;
            paytableTemplateComboBoxEdit.SelectedValueChanged += paytableTemplateComboBoxEdit_SelectedValueChanged;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(paytableTemplateLinksFlowLayoutPanel);
            Controls.Add(paytableTemplateComboBoxEdit);
            Name = "LeaderboardPaytableTemplateControl";
            Size = new Size(311, 26);
            paytableTemplateLinksFlowLayoutPanel.ResumeLayout(false);
            ((ISupportInitialize)editHyperLinkEdit.Properties).EndInit();
            ((ISupportInitialize)deleteHyperLinkEdit.Properties).EndInit();
            ((ISupportInitialize)addHyperLinkEdit.Properties).EndInit();
            ((ISupportInitialize)paytableTemplateComboBoxEdit.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
