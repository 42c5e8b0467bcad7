/*
 * A DevExpress WinForms control that edits how "My games" entries are highlighted in the desktop
 * and mobile clients, with a text color, a font weight and a background color for each. The
 * constructor loads a settings object into the editors. Each editor's change handler then writes
 * its value straight back into that same object, as an HTML color string or a weight key, and
 * raises the appearancesChanged callback. The color pickers double as a live preview: they are
 * tinted with the chosen colors and turn bold when a weight is set. Save itself stores only the
 * enabled flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Common;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.MyGamesHighlighting
{
    internal class MyGamesHighlightingControl : UserControl, IAppearanceControl
    {
        /// <summary>
        /// Edited in place: every change handler writes into this object immediately, so the caller
        /// sees edits before Save is called.
        /// </summary>
        private readonly BLGameClientMyGamesHighlighting settings;
        /// <summary>
        /// Only read here, as the source for the copy-formatting button.
        /// </summary>
        private readonly BLGameClientMyGamesHighlighting defaultAppearance;
        private readonly WebDocPageUrl webDocPageUrl;
        private readonly Action appearancesChanged;

        /// <summary>
        /// Weight key that means bold; the empty string is the key for no special weight.
        /// </summary>
        private const string BOLD_ID = "bold";

        private IContainer components;
        private GroupControl desktopGroupControl;
        private LabelControl helpLabelControl;
        private LabelControl desktopClientWeightLabelControl;
        private LabelControl desktopClientColorLabelControl;
        private ComboBoxEdit desktopClientWeightComboBoxEdit;
        private ColorPickEdit desktopClientColorPickEdit;
        private UseFaceSettingsControl useFaceSettingsControl;
        private TableLayoutPanel tableLayoutPanel;
        private PanelControl desktopPanelControl;
        private TableLayoutPanel useFaceSettingsTableLayoutPanel;
        private GroupControl mobileGroupControl;
        private LabelControl helpMobileLabelControl;
        private PanelControl mobilePanelControl;
        private ColorPickEdit mobileClientColorPickEdit;
        private ComboBoxEdit mobileClientWeightComboBoxEdit;
        private LabelControl mobileClientWeightLabelControl;
        private LabelControl mobileClientColorLabelControl;
        private ColorPickEdit desktopClientBackgroundPickEdit;
        private LabelControl desktopClientBackgroundLabelControl;
        private ColorPickEdit mobileClientBackgroundPickEdit;
        private LabelControl mobileClientBackgroundLabelControl;
        private SimpleButton copyFormattingFromDefault;

        private MyGamesHighlightingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The change handlers wired in InitializeComponent read settings and appearancesChanged,
        /// so those fields are assigned before any editor is loaded below.
        /// </summary>
        public MyGamesHighlightingControl(string face, BLGameClientMyGamesHighlighting settings, BLGameClientMyGamesHighlighting defaultAppearance,
            WebDocPageUrl webDocPageUrl, Action appearancesChanged) : this()
        {
            this.settings = settings;
            this.defaultAppearance = defaultAppearance;
            this.webDocPageUrl = webDocPageUrl;
            this.appearancesChanged = appearancesChanged;

            useFaceSettingsControl.Init(face);
            useFaceSettingsControl.OnCheckedChanged += UseFaceSettingsChanged;
            // With a null or empty face, the copy button and the use-face-settings row are hidden.
            copyFormattingFromDefault.Visible = !string.IsNullOrEmpty(face);
            useFaceSettingsTableLayoutPanel.Visible = !string.IsNullOrEmpty(face);

            // Null weights are mapped to the empty key so that they select the "(no special
            // weight)" entry.
            Dictionary<string, string> fonts = new Dictionary<string, string> {{string.Empty, "(no special weight)"}, {BOLD_ID, "Bold"}};
            ComboHelper.AddComboDictionaryItems(fonts, settings.DesktopFormat.Weight ?? string.Empty, desktopClientWeightComboBoxEdit);
            ComboHelper.AddComboDictionaryItems(fonts, settings.MobileFormat.Weight ?? string.Empty, mobileClientWeightComboBoxEdit);

            UseFaceSettings = settings.Enabled;
            // Loading values into the editors runs their change handlers whenever a value actually
            // changes, and those handlers write it back into settings.
            SetAppearanceParameters(settings);
            SetMobileClientColorAppearance();
            // Replaces the designer's Black automatic color with Color.Empty. Choosing "automatic"
            // in a picker then means "no special color", which ColorTranslator.ToHtml stores as an
            // empty string and FromHtml reads back as Color.Empty.
            SetAutomaticColor();
            EnableControls();
        }

        private bool UseFaceSettings
        {
            get => useFaceSettingsControl.Checked;
            set => useFaceSettingsControl.Checked = value;
        }

        private Color DesktopClientColor
        {
            get => desktopClientColorPickEdit.Color;
            set => desktopClientColorPickEdit.Color = value;
        }

        private Color DesktopClientBackground
        {
            get => desktopClientBackgroundPickEdit.Color;
            set => desktopClientBackgroundPickEdit.Color = value;
        }

        private Color MobileClientBackground
        {
            get => mobileClientBackgroundPickEdit.Color;
            set => mobileClientBackgroundPickEdit.Color = value;
        }

        private Color MobileClientColor
        {
            get => mobileClientColorPickEdit.Color;
            set => mobileClientColorPickEdit.Color = value;
        }

        /// <summary>
        /// Holds the selected key: either the empty string or BOLD_ID.
        /// </summary>
        private string DesktopFontWeight
        {
            get => ComboHelper.GetSelectedKey<string>(desktopClientWeightComboBoxEdit);
            set => ComboHelper.SelectItemByKey(value, desktopClientWeightComboBoxEdit);
        }

        private string MobileFontWeight
        {
            get => ComboHelper.GetSelectedKey<string>(mobileClientWeightComboBoxEdit);
            set => ComboHelper.SelectItemByKey(value, mobileClientWeightComboBoxEdit);
        }

        /// <summary>
        /// Explicit interface setter that forwards to the control's own Visible property.
        /// </summary>
        bool IAppearanceControl.Visible
        {
            set => Visible = value;
        }

        /// <summary>
        /// This control imposes no constraints, so it always reports valid.
        /// </summary>
        public bool ValidateAppearance()
        {
            return true;
        }

        /// <summary>
        /// True only when face settings are on and a desktop color or desktop weight is set; mobile
        /// values and backgrounds are not checked here.
        /// </summary>
        public bool HasSettings()
        {
            return UseFaceSettings && (!DesktopClientColor.IsEmpty || !string.IsNullOrEmpty(DesktopFontWeight));
        }

        public void Save()
        {
            // The color and weight values were already written into settings by the change
            // handlers, so only the flag is left to store.
            settings.Enabled = UseFaceSettings;
        }

        private void UseFaceSettingsChanged()
        {
            EnableControls();
            EditValueChanged();
        }

        /// <summary>
        /// Used both at construction and by the copy button. Changed colors and weights reach
        /// settings through the editors' change handlers, not through this method.
        /// </summary>
        private void SetAppearanceParameters(BLGameClientMyGamesHighlighting parameters)
        {
            DesktopClientColor = ColorTranslator.FromHtml(parameters.DesktopFormat.Color);
            DesktopFontWeight = parameters.DesktopFormat.Weight ?? string.Empty;
            DesktopClientBackground = ColorTranslator.FromHtml(parameters.DesktopFormat.BackgroundColor);

            MobileClientColor = ColorTranslator.FromHtml(parameters.MobileFormat.Color);
            MobileFontWeight = parameters.MobileFormat.Weight ?? string.Empty;
            MobileClientBackground = ColorTranslator.FromHtml(parameters.MobileFormat.BackgroundColor);
        }

        private void EnableControls()
        {
            desktopClientColorPickEdit.Enabled = UseFaceSettings;
            desktopClientWeightComboBoxEdit.Enabled = UseFaceSettings;
            desktopClientBackgroundPickEdit.Enabled = UseFaceSettings;

            mobileClientColorPickEdit.Enabled = UseFaceSettings;
            mobileClientWeightComboBoxEdit.Enabled = UseFaceSettings;
            mobileClientBackgroundPickEdit.Enabled = UseFaceSettings;

            copyFormattingFromDefault.Enabled = UseFaceSettings;
        }

        private void SetAutomaticColor()
        {
            desktopClientColorPickEdit.Properties.AutomaticColor = Color.Empty;
            desktopClientBackgroundPickEdit.Properties.AutomaticColor = Color.Empty;
            mobileClientColorPickEdit.Properties.AutomaticColor = Color.Empty;
            mobileClientBackgroundPickEdit.Properties.AutomaticColor = Color.Empty;
        }

        private void desktopClientBackgroundPickEdit_ColorChanged(object sender, EventArgs e)
        {
            SetDesktopClientColorAppearance();
            settings.DesktopFormat.BackgroundColor = ColorTranslator.ToHtml(DesktopClientBackground);
            EditValueChanged();
        }

        private void desktopClientColorPickEdit_ColorChanged(object sender, EventArgs e)
        {
            SetDesktopClientColorAppearance();
            settings.DesktopFormat.Color = ColorTranslator.ToHtml(DesktopClientColor);
            EditValueChanged();
        }

        /// <summary>
        /// Renders the desktop preview. The two later if-blocks override the earlier assignments.
        /// Example: with no text color and a yellow background, the color picker gets dark gray
        /// text, no fill and regular style, while the background picker shows yellow with black
        /// text.
        /// </summary>
        private void SetDesktopClientColorAppearance()
        {
            desktopClientColorPickEdit.ForeColor = DesktopClientColor.IsEmpty ? Color.DarkGray : DesktopClientColor;
            desktopClientColorPickEdit.BackColor = DesktopClientColor.IsEmpty ? Color.Empty : DesktopClientBackground;
            desktopClientBackgroundPickEdit.BackColor = DesktopClientBackground.IsEmpty ? Color.Empty : DesktopClientBackground;
            desktopClientBackgroundPickEdit.ForeColor = DesktopClientColor;
            desktopClientColorPickEdit.Properties.Appearance.FontStyleDelta = string.IsNullOrEmpty(DesktopFontWeight) ? FontStyle.Regular : FontStyle.Bold;

            if (DesktopClientColor.IsEmpty)
            {
                desktopClientBackgroundPickEdit.ForeColor = Color.Black;
                desktopClientColorPickEdit.Properties.Appearance.FontStyleDelta = FontStyle.Regular;
            }

            if (DesktopClientBackground.IsEmpty)
            {
                desktopClientBackgroundPickEdit.ForeColor = Color.DarkGray;
            }
        }

        /// <summary>
        /// Refreshes the preview before storing, so the stored value and the tinted editors stay in
        /// step.
        /// </summary>
        private void mobileClientBackgroundPickEdit_ColorChanged(object sender, EventArgs e)
        {
            SetMobileClientColorAppearance();
            settings.MobileFormat.BackgroundColor = ColorTranslator.ToHtml(MobileClientBackground);
            EditValueChanged();
        }

        private void mobileClientColorPickEdit_ColorChanged(object sender, EventArgs e)
        {
            SetMobileClientColorAppearance();
            settings.MobileFormat.Color = ColorTranslator.ToHtml(MobileClientColor);
            EditValueChanged();
        }

        /// <summary>
        /// Same preview rules as the desktop version, except that an empty background is shown as
        /// Gray on both pickers instead of no fill. Example: with red text and no background, the
        /// color picker shows red on gray and the background picker shows gray with dark gray text.
        /// </summary>
        private void SetMobileClientColorAppearance()
        {
            mobileClientColorPickEdit.ForeColor = MobileClientColor.IsEmpty ? Color.DarkGray : MobileClientColor;
            mobileClientColorPickEdit.BackColor = MobileClientBackground;
            mobileClientBackgroundPickEdit.BackColor = MobileClientBackground.IsEmpty ? Color.Gray : MobileClientBackground;
            mobileClientBackgroundPickEdit.ForeColor = MobileClientColor;
            mobileClientColorPickEdit.Properties.Appearance.FontStyleDelta = string.IsNullOrEmpty(MobileFontWeight) ? FontStyle.Regular : FontStyle.Bold;

            if (MobileClientColor.IsEmpty)
            {
                mobileClientBackgroundPickEdit.ForeColor = Color.Black;
                mobileClientColorPickEdit.BackColor = Color.Empty;
                mobileClientColorPickEdit.Properties.Appearance.FontStyleDelta = FontStyle.Regular;
            }

            if (MobileClientBackground.IsEmpty)
            {
                mobileClientBackgroundPickEdit.ForeColor = Color.DarkGray;
                mobileClientColorPickEdit.BackColor = Color.Gray;
            }
        }

        /// <summary>
        /// Shared by all four pickers; the cast assumes each picker's value is a Color.
        /// Color.FromArgb(255, 0, 0) displays as "#FF0000", and Color.Empty displays the
        /// placeholder.
        /// </summary>
        private void colorPickEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            Color color = (Color) e.Value;
            e.DisplayText = color.IsEmpty ? "(no special color)" : ColorTranslator.ToHtml(color);
        }

        /// <summary>
        /// The combo's own text turns bold and black when a weight is chosen, and regular and dark
        /// gray otherwise. The color picker turns bold only if a text color is also set, which
        /// matches the rule in SetDesktopClientColorAppearance.
        /// </summary>
        private void desktopClientWeightComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isBold = !string.IsNullOrEmpty(DesktopFontWeight);
            SetFontStyleComboBox(desktopClientWeightComboBoxEdit.Properties.Appearance, isBold);
            if (isBold && !DesktopClientColor.IsEmpty)
            {
                desktopClientColorPickEdit.Properties.Appearance.FontStyleDelta = FontStyle.Bold;
            }
            else
            {
                desktopClientColorPickEdit.Properties.Appearance.FontStyleDelta = FontStyle.Regular;
            }

            // Stores the key as is: the empty string for no special weight, or BOLD_ID.
            settings.DesktopFormat.Weight = DesktopFontWeight;
            EditValueChanged();
        }

        /// <summary>
        /// Mobile counterpart of the desktop weight handler, with the same bold-only-with-a-color
        /// rule.
        /// </summary>
        private void mobileClientWeightComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isBold = !string.IsNullOrEmpty(MobileFontWeight);
            SetFontStyleComboBox(mobileClientWeightComboBoxEdit.Properties.Appearance, isBold);
            if (isBold && !MobileClientColor.IsEmpty)
            {
                mobileClientColorPickEdit.Properties.Appearance.FontStyleDelta = FontStyle.Bold;
            }
            else
            {
                mobileClientColorPickEdit.Properties.Appearance.FontStyleDelta = FontStyle.Regular;
            }

            settings.MobileFormat.Weight = MobileFontWeight;
            EditValueChanged();
        }

        private void SetFontStyleComboBox(AppearanceObject appearanceControl, bool bold)
        {
            appearanceControl.FontStyleDelta = bold ? FontStyle.Bold : FontStyle.Regular;
            appearanceControl.ForeColor = bold ? Color.Black : Color.DarkGray;
        }

        /// <summary>
        /// Shared by both the desktop and mobile help labels.
        /// </summary>
        private void helpLabelControl_Click(object sender, EventArgs e)
        {
            WebDocPages.DOCS_URL_TAGS_START_COLOR_MY_GAMES.Open(webDocPageUrl);
        }

        /// <summary>
        /// A null callback is tolerated.
        /// </summary>
        private void EditValueChanged()
        {
            appearancesChanged?.Invoke();
        }

        /// <summary>
        /// Shared by both weight combos, so the bold entry is drawn in bold inside the drop-down
        /// list. The cast assumes the items were added by ComboHelper as
        /// ComboDictionaryItem&lt;string&gt;.
        /// </summary>
        private void fontWeightComboBoxEdit_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            if (((ComboDictionaryItem<string>) e.Item).Key == BOLD_ID)
            {
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }
        }

        /// <summary>
        /// Enabled only while face settings are on, because EnableControls ties it to the checkbox.
        /// </summary>
        private void copyFormattingFromDefault_Click(object sender, EventArgs e)
        {
            SetAppearanceParameters(defaultAppearance);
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
        /// Designer layout and event wiring. A three-row table holds an auto-sized face row, then
        /// the desktop and mobile groups splitting the remaining height 50/50.
        /// </summary>
        private void InitializeComponent()
        {
            desktopGroupControl = new GroupControl();
            helpLabelControl = new LabelControl();
            desktopPanelControl = new PanelControl();
            desktopClientBackgroundPickEdit = new ColorPickEdit();
            desktopClientColorPickEdit = new ColorPickEdit();
            desktopClientWeightComboBoxEdit = new ComboBoxEdit();
            desktopClientBackgroundLabelControl = new LabelControl();
            desktopClientWeightLabelControl = new LabelControl();
            desktopClientColorLabelControl = new LabelControl();
            copyFormattingFromDefault = new SimpleButton();
            tableLayoutPanel = new TableLayoutPanel();
            useFaceSettingsTableLayoutPanel = new TableLayoutPanel();
            mobileGroupControl = new GroupControl();
            helpMobileLabelControl = new LabelControl();
            mobilePanelControl = new PanelControl();
            mobileClientBackgroundPickEdit = new ColorPickEdit();
            mobileClientColorPickEdit = new ColorPickEdit();
            mobileClientWeightComboBoxEdit = new ComboBoxEdit();
            mobileClientBackgroundLabelControl = new LabelControl();
            mobileClientWeightLabelControl = new LabelControl();
            mobileClientColorLabelControl = new LabelControl();
            useFaceSettingsControl = new UseFaceSettingsControl();
            ((ISupportInitialize) desktopGroupControl).BeginInit();
            desktopGroupControl.SuspendLayout();
            ((ISupportInitialize) desktopPanelControl).BeginInit();
            desktopPanelControl.SuspendLayout();
            ((ISupportInitialize) desktopClientBackgroundPickEdit.Properties).BeginInit();
            ((ISupportInitialize) desktopClientColorPickEdit.Properties).BeginInit();
            ((ISupportInitialize) desktopClientWeightComboBoxEdit.Properties).BeginInit();
            tableLayoutPanel.SuspendLayout();
            useFaceSettingsTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize) mobileGroupControl).BeginInit();
            mobileGroupControl.SuspendLayout();
            ((ISupportInitialize) mobilePanelControl).BeginInit();
            mobilePanelControl.SuspendLayout();
            ((ISupportInitialize) mobileClientBackgroundPickEdit.Properties).BeginInit();
            ((ISupportInitialize) mobileClientColorPickEdit.Properties).BeginInit();
            ((ISupportInitialize) mobileClientWeightComboBoxEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // desktopGroupControl
            // 
            desktopGroupControl.Controls.Add(helpLabelControl);
            desktopGroupControl.Controls.Add(desktopPanelControl);
            desktopGroupControl.Dock = DockStyle.Fill;
            desktopGroupControl.Location = new Point(3, 32);
            desktopGroupControl.Name = "desktopGroupControl";
            desktopGroupControl.Size = new Size(346, 134);
            desktopGroupControl.TabIndex = 0;
            desktopGroupControl.Text = "Highlight 'My games' in desktop client";
            // 
            // helpLabelControl
            // 
            helpLabelControl.Appearance.Image = Resources.knowledgebasearticle;
            helpLabelControl.Appearance.Options.UseImage = true;
            helpLabelControl.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            helpLabelControl.Cursor = Cursors.Hand;
            helpLabelControl.Location = new Point(190, 2);
            helpLabelControl.Name = "helpLabelControl";
            helpLabelControl.Size = new Size(19, 19);
            helpLabelControl.TabIndex = 11;
            helpLabelControl.ToolTip = "Open help on Zentora documentation website";
            helpLabelControl.Click += helpLabelControl_Click;
            // 
            // desktopPanelControl
            // 
            desktopPanelControl.BorderStyle = BorderStyles.NoBorder;
            desktopPanelControl.Controls.Add(desktopClientBackgroundPickEdit);
            desktopPanelControl.Controls.Add(desktopClientColorPickEdit);
            desktopPanelControl.Controls.Add(desktopClientWeightComboBoxEdit);
            desktopPanelControl.Controls.Add(desktopClientBackgroundLabelControl);
            desktopPanelControl.Controls.Add(desktopClientWeightLabelControl);
            desktopPanelControl.Controls.Add(desktopClientColorLabelControl);
            desktopPanelControl.Dock = DockStyle.Fill;
            desktopPanelControl.Location = new Point(2, 20);
            desktopPanelControl.Name = "desktopPanelControl";
            desktopPanelControl.Size = new Size(342, 112);
            desktopPanelControl.TabIndex = 20;
            // 
            // desktopClientBackgroundPickEdit
            // 
            desktopClientBackgroundPickEdit.EditValue = Color.Empty;
            desktopClientBackgroundPickEdit.Location = new Point(66, 55);
            desktopClientBackgroundPickEdit.Name = "desktopClientBackgroundPickEdit";
            desktopClientBackgroundPickEdit.Properties.Appearance.ForeColor = Color.DarkGray;
            desktopClientBackgroundPickEdit.Properties.Appearance.Options.UseForeColor = true;
            desktopClientBackgroundPickEdit.Properties.AutomaticColor = Color.Black;
            desktopClientBackgroundPickEdit.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
            desktopClientBackgroundPickEdit.Properties.ColorAlignment = HorzAlignment.Default;
            desktopClientBackgroundPickEdit.Properties.ColorDialogOptions.AllowTransparency = false;
            desktopClientBackgroundPickEdit.Properties.ColorDialogOptions.ShowTabs = ShowTabs.RGBModel;
            desktopClientBackgroundPickEdit.Properties.ShowSystemColors = false;
            desktopClientBackgroundPickEdit.Properties.ShowWebColors = false;
            desktopClientBackgroundPickEdit.Size = new Size(115, 20);
            desktopClientBackgroundPickEdit.TabIndex = 13;
            desktopClientBackgroundPickEdit.ColorChanged += desktopClientBackgroundPickEdit_ColorChanged;
            desktopClientBackgroundPickEdit.CustomDisplayText += colorPickEdit_CustomDisplayText;
            // 
            // desktopClientColorPickEdit
            // 
            desktopClientColorPickEdit.EditValue = Color.Empty;
            desktopClientColorPickEdit.Location = new Point(66, 3);
            desktopClientColorPickEdit.Name = "desktopClientColorPickEdit";
            desktopClientColorPickEdit.Properties.Appearance.ForeColor = Color.DarkGray;
            desktopClientColorPickEdit.Properties.Appearance.Options.UseForeColor = true;
            desktopClientColorPickEdit.Properties.AutomaticColor = Color.Black;
            desktopClientColorPickEdit.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
            desktopClientColorPickEdit.Properties.ColorAlignment = HorzAlignment.Default;
            desktopClientColorPickEdit.Properties.ColorDialogOptions.AllowTransparency = false;
            desktopClientColorPickEdit.Properties.ColorDialogOptions.ShowTabs = ShowTabs.RGBModel;
            desktopClientColorPickEdit.Properties.ShowSystemColors = false;
            desktopClientColorPickEdit.Properties.ShowWebColors = false;
            desktopClientColorPickEdit.Size = new Size(115, 20);
            desktopClientColorPickEdit.TabIndex = 13;
            desktopClientColorPickEdit.ColorChanged += desktopClientColorPickEdit_ColorChanged;
            desktopClientColorPickEdit.CustomDisplayText += colorPickEdit_CustomDisplayText;
            // 
            // desktopClientWeightComboBoxEdit
            // 
            desktopClientWeightComboBoxEdit.EditValue = "";
            desktopClientWeightComboBoxEdit.Location = new Point(66, 29);
            desktopClientWeightComboBoxEdit.Name = "desktopClientWeightComboBoxEdit";
            desktopClientWeightComboBoxEdit.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
            desktopClientWeightComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            desktopClientWeightComboBoxEdit.Size = new Size(115, 20);
            desktopClientWeightComboBoxEdit.TabIndex = 14;
            desktopClientWeightComboBoxEdit.SelectedIndexChanged += desktopClientWeightComboBoxEdit_SelectedIndexChanged;
            desktopClientWeightComboBoxEdit.DrawItem += fontWeightComboBoxEdit_DrawItem;
            // 
            // desktopClientBackgroundLabelControl
            // 
            desktopClientBackgroundLabelControl.Location = new Point(3, 58);
            desktopClientBackgroundLabelControl.Name = "desktopClientBackgroundLabelControl";
            desktopClientBackgroundLabelControl.Size = new Size(56, 13);
            desktopClientBackgroundLabelControl.TabIndex = 15;
            desktopClientBackgroundLabelControl.Text = "Background";
            // 
            // desktopClientWeightLabelControl
            // 
            desktopClientWeightLabelControl.Location = new Point(3, 32);
            desktopClientWeightLabelControl.Name = "desktopClientWeightLabelControl";
            desktopClientWeightLabelControl.Size = new Size(34, 13);
            desktopClientWeightLabelControl.TabIndex = 16;
            desktopClientWeightLabelControl.Text = "Weight";
            // 
            // desktopClientColorLabelControl
            // 
            desktopClientColorLabelControl.Location = new Point(3, 6);
            desktopClientColorLabelControl.Name = "desktopClientColorLabelControl";
            desktopClientColorLabelControl.Size = new Size(25, 13);
            desktopClientColorLabelControl.TabIndex = 15;
            desktopClientColorLabelControl.Text = "Color";
            // 
            // copyFormattingFromDefault
            // 
            copyFormattingFromDefault.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            copyFormattingFromDefault.Location = new Point(190, 0);
            copyFormattingFromDefault.Margin = new System.Windows.Forms.Padding(0);
            copyFormattingFromDefault.Name = "copyFormattingFromDefault";
            copyFormattingFromDefault.Size = new Size(156, 23);
            copyFormattingFromDefault.TabIndex = 20;
            copyFormattingFromDefault.Text = "Copy formatting from default";
            copyFormattingFromDefault.Click += copyFormattingFromDefault_Click;
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(useFaceSettingsTableLayoutPanel, 0, 0);
            tableLayoutPanel.Controls.Add(mobileGroupControl, 0, 2);
            tableLayoutPanel.Controls.Add(desktopGroupControl, 0, 1);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 3;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel.Size = new Size(352, 309);
            tableLayoutPanel.TabIndex = 21;
            // 
            // useFaceSettingsTableLayoutPanel
            // 
            useFaceSettingsTableLayoutPanel.ColumnCount = 2;
            useFaceSettingsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            useFaceSettingsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            useFaceSettingsTableLayoutPanel.Controls.Add(copyFormattingFromDefault, 1, 0);
            useFaceSettingsTableLayoutPanel.Controls.Add(useFaceSettingsControl, 0, 0);
            useFaceSettingsTableLayoutPanel.Dock = DockStyle.Fill;
            useFaceSettingsTableLayoutPanel.Location = new Point(3, 3);
            useFaceSettingsTableLayoutPanel.Name = "useFaceSettingsTableLayoutPanel";
            useFaceSettingsTableLayoutPanel.RowCount = 1;
            useFaceSettingsTableLayoutPanel.RowStyles.Add(new RowStyle());
            useFaceSettingsTableLayoutPanel.Size = new Size(346, 23);
            useFaceSettingsTableLayoutPanel.TabIndex = 21;
            // 
            // useFaceSettingsControl
            // 
            useFaceSettingsControl.AutoSize = true;
            useFaceSettingsControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            useFaceSettingsControl.Checked = false;
            useFaceSettingsControl.Location = new Point(3, 3);
            useFaceSettingsControl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            useFaceSettingsControl.Name = "useFaceSettingsControl";
            useFaceSettingsControl.Size = new Size(187, 21);
            useFaceSettingsControl.TabIndex = 19;
            // 
            // mobileGroupControl
            // 
            mobileGroupControl.Controls.Add(helpMobileLabelControl);
            mobileGroupControl.Controls.Add(mobilePanelControl);
            mobileGroupControl.Dock = DockStyle.Fill;
            mobileGroupControl.Location = new Point(3, 172);
            mobileGroupControl.Name = "mobileGroupControl";
            mobileGroupControl.Size = new Size(346, 134);
            mobileGroupControl.TabIndex = 22;
            mobileGroupControl.Text = "Highlight 'My games' in mobile client";
            // 
            // helpMobileLabelControl
            // 
            helpMobileLabelControl.Appearance.Image = Resources.knowledgebasearticle;
            helpMobileLabelControl.Appearance.Options.UseImage = true;
            helpMobileLabelControl.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            helpMobileLabelControl.Cursor = Cursors.Hand;
            helpMobileLabelControl.Location = new Point(184, 2);
            helpMobileLabelControl.Name = "helpMobileLabelControl";
            helpMobileLabelControl.Size = new Size(19, 19);
            helpMobileLabelControl.TabIndex = 11;
            helpMobileLabelControl.ToolTip = "Open help on Zentora documentation website";
            helpMobileLabelControl.Click += helpLabelControl_Click;
            // 
            // mobilePanelControl
            // 
            mobilePanelControl.BorderStyle = BorderStyles.NoBorder;
            mobilePanelControl.Controls.Add(mobileClientBackgroundPickEdit);
            mobilePanelControl.Controls.Add(mobileClientColorPickEdit);
            mobilePanelControl.Controls.Add(mobileClientWeightComboBoxEdit);
            mobilePanelControl.Controls.Add(mobileClientBackgroundLabelControl);
            mobilePanelControl.Controls.Add(mobileClientWeightLabelControl);
            mobilePanelControl.Controls.Add(mobileClientColorLabelControl);
            mobilePanelControl.Dock = DockStyle.Fill;
            mobilePanelControl.Location = new Point(2, 20);
            mobilePanelControl.Name = "mobilePanelControl";
            mobilePanelControl.Size = new Size(342, 112);
            mobilePanelControl.TabIndex = 20;
            // 
            // mobileClientBackgroundPickEdit
            // 
            mobileClientBackgroundPickEdit.EditValue = Color.Empty;
            mobileClientBackgroundPickEdit.Location = new Point(66, 55);
            mobileClientBackgroundPickEdit.Name = "mobileClientBackgroundPickEdit";
            mobileClientBackgroundPickEdit.Properties.Appearance.ForeColor = Color.DarkGray;
            mobileClientBackgroundPickEdit.Properties.Appearance.Options.UseForeColor = true;
            mobileClientBackgroundPickEdit.Properties.AutomaticColor = Color.Black;
            mobileClientBackgroundPickEdit.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
            mobileClientBackgroundPickEdit.Properties.ColorAlignment = HorzAlignment.Default;
            mobileClientBackgroundPickEdit.Properties.ColorDialogOptions.AllowTransparency = false;
            mobileClientBackgroundPickEdit.Properties.ColorDialogOptions.ShowTabs = ShowTabs.RGBModel;
            mobileClientBackgroundPickEdit.Properties.ShowSystemColors = false;
            mobileClientBackgroundPickEdit.Properties.ShowWebColors = false;
            mobileClientBackgroundPickEdit.Size = new Size(115, 20);
            mobileClientBackgroundPickEdit.TabIndex = 13;
            mobileClientBackgroundPickEdit.ColorChanged += mobileClientBackgroundPickEdit_ColorChanged;
            mobileClientBackgroundPickEdit.CustomDisplayText += colorPickEdit_CustomDisplayText;
            // 
            // mobileClientColorPickEdit
            // 
            mobileClientColorPickEdit.EditValue = Color.Empty;
            mobileClientColorPickEdit.Location = new Point(66, 3);
            mobileClientColorPickEdit.Name = "mobileClientColorPickEdit";
            mobileClientColorPickEdit.Properties.Appearance.ForeColor = Color.DarkGray;
            mobileClientColorPickEdit.Properties.Appearance.Options.UseForeColor = true;
            mobileClientColorPickEdit.Properties.AutomaticColor = Color.Black;
            mobileClientColorPickEdit.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
            mobileClientColorPickEdit.Properties.ColorAlignment = HorzAlignment.Default;
            mobileClientColorPickEdit.Properties.ColorDialogOptions.AllowTransparency = false;
            mobileClientColorPickEdit.Properties.ColorDialogOptions.ShowTabs = ShowTabs.RGBModel;
            mobileClientColorPickEdit.Properties.ShowSystemColors = false;
            mobileClientColorPickEdit.Properties.ShowWebColors = false;
            mobileClientColorPickEdit.Size = new Size(115, 20);
            mobileClientColorPickEdit.TabIndex = 13;
            mobileClientColorPickEdit.ColorChanged += mobileClientColorPickEdit_ColorChanged;
            mobileClientColorPickEdit.CustomDisplayText += colorPickEdit_CustomDisplayText;
            // 
            // mobileClientWeightComboBoxEdit
            // 
            mobileClientWeightComboBoxEdit.EditValue = "";
            mobileClientWeightComboBoxEdit.Location = new Point(66, 29);
            mobileClientWeightComboBoxEdit.Name = "mobileClientWeightComboBoxEdit";
            mobileClientWeightComboBoxEdit.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
            mobileClientWeightComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            mobileClientWeightComboBoxEdit.Size = new Size(115, 20);
            mobileClientWeightComboBoxEdit.TabIndex = 14;
            mobileClientWeightComboBoxEdit.SelectedIndexChanged += mobileClientWeightComboBoxEdit_SelectedIndexChanged;
            mobileClientWeightComboBoxEdit.DrawItem += fontWeightComboBoxEdit_DrawItem;
            // 
            // mobileClientBackgroundLabelControl
            // 
            mobileClientBackgroundLabelControl.Location = new Point(3, 58);
            mobileClientBackgroundLabelControl.Name = "mobileClientBackgroundLabelControl";
            mobileClientBackgroundLabelControl.Size = new Size(56, 13);
            mobileClientBackgroundLabelControl.TabIndex = 15;
            mobileClientBackgroundLabelControl.Text = "Background";
            // 
            // mobileClientWeightLabelControl
            // 
            mobileClientWeightLabelControl.Location = new Point(3, 32);
            mobileClientWeightLabelControl.Name = "mobileClientWeightLabelControl";
            mobileClientWeightLabelControl.Size = new Size(34, 13);
            mobileClientWeightLabelControl.TabIndex = 16;
            mobileClientWeightLabelControl.Text = "Weight";
            // 
            // mobileClientColorLabelControl
            // 
            mobileClientColorLabelControl.Location = new Point(3, 6);
            mobileClientColorLabelControl.Name = "mobileClientColorLabelControl";
            mobileClientColorLabelControl.Size = new Size(25, 13);
            mobileClientColorLabelControl.TabIndex = 15;
            mobileClientColorLabelControl.Text = "Color";
            // 
            // MyGamesHighlightingControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel);
            Name = "MyGamesHighlightingControl";
            Size = new Size(352, 309);
            ((ISupportInitialize) desktopGroupControl).EndInit();
            desktopGroupControl.ResumeLayout(false);
            ((ISupportInitialize) desktopPanelControl).EndInit();
            desktopPanelControl.ResumeLayout(false);
            desktopPanelControl.PerformLayout();
            ((ISupportInitialize) desktopClientBackgroundPickEdit.Properties).EndInit();
            ((ISupportInitialize) desktopClientColorPickEdit.Properties).EndInit();
            ((ISupportInitialize) desktopClientWeightComboBoxEdit.Properties).EndInit();
            tableLayoutPanel.ResumeLayout(false);
            useFaceSettingsTableLayoutPanel.ResumeLayout(false);
            useFaceSettingsTableLayoutPanel.PerformLayout();
            ((ISupportInitialize) mobileGroupControl).EndInit();
            mobileGroupControl.ResumeLayout(false);
            ((ISupportInitialize) mobilePanelControl).EndInit();
            mobilePanelControl.ResumeLayout(false);
            mobilePanelControl.PerformLayout();
            ((ISupportInitialize) mobileClientBackgroundPickEdit.Properties).EndInit();
            ((ISupportInitialize) mobileClientColorPickEdit.Properties).EndInit();
            ((ISupportInitialize) mobileClientWeightComboBoxEdit.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
