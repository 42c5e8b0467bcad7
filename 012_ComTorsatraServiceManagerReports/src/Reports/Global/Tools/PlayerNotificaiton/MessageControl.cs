/*
 * Edits one notification message: HTML text in a hosted WPF editor, an optional template id, and a
 * link made of link text plus one of three targets (URL, tournament or tournament setting), chosen
 * with check edits that share a radio group. The constructor attaches validation rules to the link
 * name, URL and both pickers, and ValidateMessage runs every rule on the provider. Each editor
 * text change notifies the parent tab page and refreshes the chars/SMS counter, whose per-SMS
 * limit SetLanguage picks. MessageStatusEnumConverter maps MessageStatus values to server GUIDs,
 * and MessageValidationRule checks message text, link text and target through IMessage.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using DevExpress.XtraEditors.DXErrorProvider;

using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using System.Windows.Forms.Integration;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Popup;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    internal class MessageControl : XtraUserControl, IMessage
    {
        /// <summary>
        /// Stays false until SetLanguage is called, so the SMS limit is 70 until then.
        /// </summary>
        private bool isDefaultLanguage;

        private System.ComponentModel.IContainer components;
        private LabelControl templateIdLabelControl;
        private CheckEdit urlCheckEdit;
        private CheckEdit tournCheckEdit;
        private CheckEdit settingCheckEdit;
        private LabelControl linkLabelControl;
        private TextEdit urlTextEdit;
        private LabelControl nameLabelControl;
        private TextEdit nameTextEdit;
        private PopupContainerEdit settingPopupContainerEdit;
        private PopupContainerEdit tournPopupContainerEdit;
        private ElementHost elementHost;
        private HtmlEditorPopupView htmlEditorPopupView;
        private DXValidationProvider validationProvider;
        private LabelControl charsSmsLabelControl;
        private TextEdit templateIdTextEdit;

        public MessageControl(IPlayerNotificationView view)
        {
            InitializeComponent();
            // Restricts the template id to at most 15 ASCII letters or digits.
            DevExpressControlHelper.SetTextEditMask(templateIdTextEdit, new ValidityData(@"[0-9a-zA-Z]{0,15}", 15));
            DevExpress.Xpf.Core.ThemeManager.SetThemeName(htmlEditorPopupView, DevExpress.Xpf.Core.ThemeManager.ActualApplicationThemeName);
            htmlEditorPopupView.TextChanged += this.OnHtmlPopupTextChanged;
            htmlEditorPopupView.NullText = "Message";
            charsSmsLabelControl.Visible = false;
            // The three target check edits share RadioGroupIndex 0, so checking URL selects it as
            // the target. Its CheckedChanged handler then shows the URL editor.
            TargetIsUrl = true;
            FindTournamentView = new FindTournamentView(tournPopupContainerEdit);
            FindTournamentSettingView = new FindTournamentSettingView(settingPopupContainerEdit);
            // Starts true. SetFindObjectError changes it and then revalidates both pickers.
            FindObjectHasCorrectStatus = true;
            // The name and URL rules also receive the view, while the two picker rules receive
            // only this control.
            validationProvider.SetValidationRule(nameTextEdit, new LinkNameValidationRule(view, this));
            validationProvider.SetValidationRule(urlTextEdit, new TargetUrlValidationRule(view, this));
            validationProvider.SetValidationRule(tournPopupContainerEdit, new TargetTournamentValidationRule(this));
            validationProvider.SetValidationRule(settingPopupContainerEdit, new TargetTournamentSettingValidationRule(this));
        }

        public FindTournamentView FindTournamentView { get; }
        public FindTournamentSettingView FindTournamentSettingView { get; }

        public void SetLanguage(bool isDefault)
        {
            isDefaultLanguage = isDefault;
            // Must follow the assignment, since the tooltip reads MaxCharsCount. The counter label
            // itself is only refreshed on the next text change.
            charsSmsLabelControl.ToolTip = string.Format("Single SMS message can contain up to {0} characters.{1}The larger message will be split into smaller ones.", MaxCharsCount, Environment.NewLine);
        }

        private int MaxCharsCount
        {
            get
            {
               return isDefaultLanguage ? 160 : 70;
            }
        }

        public string MessageText
        {
            get
            {
                // The returned string carries the editor mode along with the text. The setter
                // splits the two apart again, so a get followed by a set keeps both.
                return HTMLTools.IncludeHtmlEditorModeInText(htmlEditorPopupView.Text, htmlEditorPopupView.IsSimpleEditor);
            }
            set
            {
                var (content, isSimpleEditor) = HTMLTools.ParseHtmlEditorMode(value);
                htmlEditorPopupView.Text = content;
                htmlEditorPopupView.IsSimpleEditor = isSimpleEditor;
            }
        }

        public string TemplateId 
        {
            get { return templateIdTextEdit.Text; }
            set { templateIdTextEdit.Text = value; }
        }

        public bool TargetIsUrl
        {
            get { return urlCheckEdit.Checked; }
            set { urlCheckEdit.Checked = value; }
        }

        public bool TargetIsTournament
        {
            get { return tournCheckEdit.Checked; }
            set { tournCheckEdit.Checked = value; }
        }

        public bool TargetIsSetting
        {
            get { return settingCheckEdit.Checked; }
            set { settingCheckEdit.Checked = value; }
        }

        public bool MessageHasError { get; set; }

        public bool TargetIsFilled
        {
            // Only the checked target counts. A tournament or setting target also needs the
            // picker's EditValue to be a found row, not just any text.
            get { return (TargetIsUrl && !string.IsNullOrEmpty(Url)) || (TargetIsTournament && tournPopupContainerEdit.EditValue is FoundTournamentRow) || (TargetIsSetting && settingPopupContainerEdit.EditValue is FoundTournamentSettingRow); }
        }

        public string Url
        {
            get { return urlTextEdit.Text; }
            set { urlTextEdit.Text = value; }
        }

        public bool TournamentLinkIsValid()
        {
            // For a tournament or setting target, this needs a non-blank search mask and a
            // selected row. With a URL target or no target it returns true.
            return TargetIsTournament ? !string.IsNullOrWhiteSpace(FindTournamentView.Mask) && FindTournamentView.Selected != null: TargetIsSetting ? !string.IsNullOrWhiteSpace(FindTournamentSettingView.Mask) && FindTournamentSettingView.Selected != null : true;
        }

        public string LinkName
        {
            get { return nameTextEdit.Text; }
            set { nameTextEdit.Text = value; }
        }

        public void ValidateLinkName()
        {
            // Revalidates the URL editor together with the name editor, so both error icons
            // reflect the current link text.
            validationProvider.Validate(nameTextEdit);
            validationProvider.Validate(urlTextEdit);
        }

        private void nameTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            validationProvider.Validate(nameTextEdit);
        }

        public bool ValidateMessage()
        {
            // Cleared first because MessageValidationRule reads it through IMessage. A value set
            // earlier would otherwise carry over.
            MessageHasError = false;
            validationProvider.Validate();
            // Invalid controls whose rule has a Warning or Information error type do not fail the
            // message.
            return !validationProvider.GetInvalidControls().Select(control => validationProvider.GetValidationRule(control).ErrorType)
                                                            .Any(errorType => errorType == ErrorType.Critical || errorType == ErrorType.Default);
        }

        public void SetFindObjectError(bool valid)
        {
            FindObjectHasCorrectStatus = valid;
            validationProvider.Validate(tournPopupContainerEdit);
            validationProvider.Validate(settingPopupContainerEdit);
        }

        public bool FindObjectHasCorrectStatus { get; set; }

        public void SetReadOnly()
        {
            DevExpressControlHelper.SetReadonly(this);
            // DevExpressControlHelper.SetReadonly is given this WinForms control, and the hosted
            // WPF editor gets its own IsReadOnly flag here.
            htmlEditorPopupView.IsReadOnly = true;
        }

        public void ShowCharsSmsCounter(bool show)
        {
            charsSmsLabelControl.Visible = show;
        }

        public void SetTemplateIdVisible(bool visible)
        {
            templateIdLabelControl.Visible = visible;
            templateIdTextEdit.Visible = visible;
        }

        /// <summary>
        /// Casting Parent throws unless this control sits in a
        /// ContentTabPage&lt;MessageControl&gt;. Example with the 160 limit: 235 characters gives
        /// Ceiling(235/160) = 2 SMS, and with the 70 limit it gives Ceiling(3.36) = 4. Empty text
        /// gives 0 chars / 0 SMS.
        /// </summary>
        private void OnHtmlPopupTextChanged(string text)
        {
            ((ContentTabPage<MessageControl>)Parent).OnContentChanged(!string.IsNullOrEmpty(MessageText));
            var charsCount = (text ?? string.Empty).Length;
            // Decimal division keeps the fraction so that Ceiling can round up. Integer division
            // would turn 235/160 into 1.
            var smsCounter = (int)Math.Ceiling((decimal)charsCount / (decimal)MaxCharsCount);
            charsSmsLabelControl.Text = $"{charsCount} chars / {smsCounter} SMS";
        }

        /// <summary>
        /// Shared by all three target check edits, and it runs for both the unchecked and the newly
        /// checked one. The three target editors sit at the same location, so only the checked
        /// target's editor is left visible.
        /// </summary>
        private void targetTypeCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            var targetTypeCheckEdit = (CheckEdit)sender;
            var isChecked = targetTypeCheckEdit.Checked;
            targetTypeCheckEdit.BorderStyle = isChecked ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            targetTypeCheckEdit.BackColor = isChecked ? System.Drawing.Color.LightGreen : System.Drawing.Color.Transparent;

            urlTextEdit.Visible = urlCheckEdit.Checked;
            tournPopupContainerEdit.Visible = tournCheckEdit.Checked;
            settingPopupContainerEdit.Visible = settingCheckEdit.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns validationProvider, which was created with it in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The URL editor and both pickers are placed at the same point, and the pickers start
        /// hidden, so urlTextEdit shows by default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.templateIdLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.urlCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.tournCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.settingCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.linkLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.urlTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.nameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.settingPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.tournPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.htmlEditorPopupView = new Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Popup.HtmlEditorPopupView();
            this.validationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.charsSmsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.templateIdTextEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.urlCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tournCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.urlTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingPopupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tournPopupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateIdTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // templateIdLabelControl
            // 
            this.templateIdLabelControl.Location = new System.Drawing.Point(3, 6);
            this.templateIdLabelControl.Name = "templateIdLabelControl";
            this.templateIdLabelControl.Size = new System.Drawing.Size(58, 13);
            this.templateIdLabelControl.TabIndex = 0;
            this.templateIdLabelControl.Text = "Template ID";
            // 
            // urlCheckEdit
            // 
            this.urlCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.urlCheckEdit.Location = new System.Drawing.Point(50, 219);
            this.urlCheckEdit.Name = "urlCheckEdit";
            this.urlCheckEdit.Properties.AutoHeight = false;
            this.urlCheckEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.urlCheckEdit.Properties.Caption = "";
            this.urlCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.urlCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.urlCheckEdit.Properties.ImageOptions.ImageChecked = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.Weblink;
            this.urlCheckEdit.Properties.ImageOptions.ImageUnchecked = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.Weblink;
            this.urlCheckEdit.Properties.RadioGroupIndex = 0;
            this.urlCheckEdit.Size = new System.Drawing.Size(22, 22);
            this.urlCheckEdit.TabIndex = 2;
            this.urlCheckEdit.TabStop = false;
            this.urlCheckEdit.ToolTip = "Link to website";
            this.urlCheckEdit.CheckedChanged += new System.EventHandler(this.targetTypeCheckEdit_CheckedChanged);
            // 
            // tournCheckEdit
            // 
            this.tournCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tournCheckEdit.Location = new System.Drawing.Point(72, 219);
            this.tournCheckEdit.Name = "tournCheckEdit";
            this.tournCheckEdit.Properties.AutoHeight = false;
            this.tournCheckEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tournCheckEdit.Properties.Caption = "";
            this.tournCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.tournCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tournCheckEdit.Properties.ImageOptions.ImageChecked = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.tournament;
            this.tournCheckEdit.Properties.ImageOptions.ImageUnchecked = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.tournament;
            this.tournCheckEdit.Properties.RadioGroupIndex = 0;
            this.tournCheckEdit.Size = new System.Drawing.Size(22, 22);
            this.tournCheckEdit.TabIndex = 3;
            this.tournCheckEdit.TabStop = false;
            this.tournCheckEdit.ToolTip = "Link to tournament lobby";
            this.tournCheckEdit.CheckedChanged += new System.EventHandler(this.targetTypeCheckEdit_CheckedChanged);
            // 
            // settingCheckEdit
            // 
            this.settingCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.settingCheckEdit.Location = new System.Drawing.Point(94, 219);
            this.settingCheckEdit.Name = "settingCheckEdit";
            this.settingCheckEdit.Properties.AutoHeight = false;
            this.settingCheckEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.settingCheckEdit.Properties.Caption = "";
            this.settingCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.settingCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.settingCheckEdit.Properties.ImageOptions.ImageChecked = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.tournament_setting;
            this.settingCheckEdit.Properties.ImageOptions.ImageUnchecked = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.tournament_setting;
            this.settingCheckEdit.Properties.RadioGroupIndex = 0;
            this.settingCheckEdit.Size = new System.Drawing.Size(22, 22);
            this.settingCheckEdit.TabIndex = 4;
            this.settingCheckEdit.TabStop = false;
            this.settingCheckEdit.ToolTip = "Link to lobby of the nearest tournament of the setting";
            this.settingCheckEdit.CheckedChanged += new System.EventHandler(this.targetTypeCheckEdit_CheckedChanged);
            // 
            // linkLabelControl
            // 
            this.linkLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelControl.Location = new System.Drawing.Point(3, 222);
            this.linkLabelControl.Name = "linkLabelControl";
            this.linkLabelControl.Size = new System.Drawing.Size(40, 13);
            this.linkLabelControl.TabIndex = 5;
            this.linkLabelControl.Text = "Link URL";
            // 
            // urlTextEdit
            // 
            this.urlTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.urlTextEdit.Location = new System.Drawing.Point(122, 219);
            this.urlTextEdit.Name = "urlTextEdit";
            this.urlTextEdit.Size = new System.Drawing.Size(310, 20);
            this.urlTextEdit.TabIndex = 6;
            // 
            // nameLabelControl
            // 
            this.nameLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nameLabelControl.Location = new System.Drawing.Point(3, 248);
            this.nameLabelControl.Name = "nameLabelControl";
            this.nameLabelControl.Size = new System.Drawing.Size(41, 13);
            this.nameLabelControl.TabIndex = 7;
            this.nameLabelControl.Text = "Link text";
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameTextEdit.Location = new System.Drawing.Point(50, 245);
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.Size = new System.Drawing.Size(382, 20);
            this.nameTextEdit.TabIndex = 8;
            this.nameTextEdit.EditValueChanged += new System.EventHandler(this.nameTextEdit_EditValueChanged);
            // 
            // settingPopupContainerEdit
            // 
            this.settingPopupContainerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingPopupContainerEdit.Location = new System.Drawing.Point(122, 219);
            this.settingPopupContainerEdit.Name = "settingPopupContainerEdit";
            this.settingPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.settingPopupContainerEdit.Size = new System.Drawing.Size(310, 20);
            this.settingPopupContainerEdit.TabIndex = 9;
            this.settingPopupContainerEdit.Visible = false;
            // 
            // tournPopupContainerEdit
            // 
            this.tournPopupContainerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tournPopupContainerEdit.Location = new System.Drawing.Point(122, 219);
            this.tournPopupContainerEdit.Name = "tournPopupContainerEdit";
            this.tournPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tournPopupContainerEdit.Size = new System.Drawing.Size(310, 20);
            this.tournPopupContainerEdit.TabIndex = 10;
            this.tournPopupContainerEdit.Visible = false;
            // 
            // elementHost
            // 
            this.elementHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.elementHost.Location = new System.Drawing.Point(3, 29);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(429, 186);
            this.elementHost.TabIndex = 12;
            this.elementHost.Text = "elementHost";
            this.elementHost.Child = this.htmlEditorPopupView;
            // 
            // charsSmsLabelControl
            // 
            this.charsSmsLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.charsSmsLabelControl.Appearance.Options.UseTextOptions = true;
            this.charsSmsLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.charsSmsLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.charsSmsLabelControl.Location = new System.Drawing.Point(178, 6);
            this.charsSmsLabelControl.Name = "charsSmsLabelControl";
            this.charsSmsLabelControl.Size = new System.Drawing.Size(254, 13);
            this.charsSmsLabelControl.TabIndex = 13;
            this.charsSmsLabelControl.Text = "235 chars / 2 SMS";
            // 
            // templateIdTextEdit
            // 
            this.templateIdTextEdit.Location = new System.Drawing.Point(67, 3);
            this.templateIdTextEdit.Name = "templateIdTextEdit";
            this.templateIdTextEdit.Size = new System.Drawing.Size(105, 20);
            this.templateIdTextEdit.TabIndex = 14;
            // 
            // MessageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.templateIdTextEdit);
            this.Controls.Add(this.charsSmsLabelControl);
            this.Controls.Add(this.elementHost);
            this.Controls.Add(this.tournPopupContainerEdit);
            this.Controls.Add(this.settingPopupContainerEdit);
            this.Controls.Add(this.nameTextEdit);
            this.Controls.Add(this.nameLabelControl);
            this.Controls.Add(this.urlTextEdit);
            this.Controls.Add(this.linkLabelControl);
            this.Controls.Add(this.settingCheckEdit);
            this.Controls.Add(this.tournCheckEdit);
            this.Controls.Add(this.urlCheckEdit);
            this.Controls.Add(this.templateIdLabelControl);
            this.Name = "MessageControl";
            this.Size = new System.Drawing.Size(435, 268);
            ((System.ComponentModel.ISupportInitialize)(this.urlCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tournCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.urlTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingPopupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tournPopupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateIdTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Maps each of the four MessageStatus values to the matching GUID in the supplied server
    /// status ids.
    /// </summary>
    internal class MessageStatusEnumConverter : GuidEnumConverter<MessageStatus> 
    {
        public MessageStatusEnumConverter(Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLMessageStatuses messageStatusIds) 
            : base(new Dictionary<MessageStatus, BLBaseGUID>() { 
                { MessageStatus.Active, messageStatusIds.Active },
                { MessageStatus.Canceled, messageStatusIds.Canceled },
                { MessageStatus.Finished, messageStatusIds.Finished },
                { MessageStatus.Scheduled, messageStatusIds.Scheduled },
            })
        { }
    }

    internal class MessageValidationRule : ConditionValidationRule
    {
        private readonly IMessage message;

        public MessageValidationRule(IMessage message)
        {
            this.message = message;
            // Critical, so ValidateMessage counts a failure of this rule.
            ErrorType = ErrorType.Critical;
        }

        public override bool Validate(Control control, object value)
        {
            // Only applies when a caller has set MessageHasError. The message then fails on blank
            // text before any link checks run.
            if (message.MessageHasError && string.IsNullOrWhiteSpace(message.MessageText))
            {
                ErrorText = "Message text should present at least for one language";
                return false;
            }

            bool hasTarget = message.TargetIsFilled;
            bool hasMessage = !string.IsNullOrEmpty(message.MessageText);
            bool hasLink = !string.IsNullOrEmpty(message.LinkName);

            // Once a link text or a target is present, all three parts are required: message,
            // target and link text. With neither, this part passes.
            bool linkOrTarget = false;
            if (hasTarget || hasLink)
            {
                linkOrTarget = hasMessage && hasTarget && hasLink;
            }
            else
            {
                linkOrTarget = true;
            }

            // Set on every call but only shown when the rule fails. Example: empty message, link
            // text "Go" and no target gives hasMessage false and linkOrTarget false, so it fails.
            // With message "Hi" the same link passes, and a fully empty control also passes.
            ErrorText = "Please enter message";
            return hasMessage || linkOrTarget;     
        }
    }
}
