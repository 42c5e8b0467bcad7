/*
 * Shows a skinned modal message box with an icon, a word-wrapped label, an optional "Read more"
 * link and a centered row of buttons. Show with MessageBoxButtons builds OK, OKCancel or YesNo
 * buttons and returns their DialogResult, and hands any other set to the standard MessageBox. Show
 * with strings builds one button per string and returns the clicked text. Both go through the
 * private constructor, which sizes the label and picks the icon, then through a ShowForm overload
 * that sets the title, adds the buttons and runs ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers.Properties;
using DevExpress.Utils;
using DevExpress.Utils.Text;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Helpers
{
    public class MessageDialog : XtraForm
    {
        private const int BUTTON_WIDTH = 73;
        private const int BUTTON_HEIGHT = 23;
        private const int CORRECT_LABEL_MIN_WIDTH = 200;
        private readonly Image iconImage;
        /// <summary>
        /// Text of the last custom button clicked; stays null when the dialog is closed any other
        /// way.
        /// </summary>
        private string result;
        private Action hyperlinkAction;
        private IContainer components;
        private FlowLayoutPanel commonFlowLayoutPanel;
        private LabelControl labelControl;
        private FlowLayoutPanel buttonsFlowLayoutPanel;
        private FlowLayoutPanel labelFlowLayoutPanel;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private TableLayoutPanel tableLayoutPanel;
        private LabelControl hyperlinkLabel;

        /// <summary>
        /// Button sets this dialog draws itself, in display order; Show falls back to MessageBox
        /// for any set not listed here.
        /// </summary>
        static readonly IDictionary<MessageBoxButtons, ICollection<DialogResult>> messageBoxButtons = new Dictionary<MessageBoxButtons, ICollection<DialogResult>>()
        {
            {MessageBoxButtons.OK, new[] {DialogResult.OK}},
            {MessageBoxButtons.OKCancel, new[] {DialogResult.OK, DialogResult.Cancel}},
            {MessageBoxButtons.YesNo, new[] {DialogResult.Yes, DialogResult.No}}
        };

        static readonly IDictionary<DialogResult, string> buttonTexts = new Dictionary<DialogResult, string>()
        {
            {DialogResult.OK, "OK"},
            {DialogResult.Cancel, "Cancel"},
            {DialogResult.Yes, "Yes"},
            {DialogResult.No, "No"}
        };

        private MessageDialog()
        {
            InitializeComponent();
            Icon = AppConstants.AppIcon;
            // Removes the two placeholder buttons made by InitializeComponent, so only buttons
            // added by ShowForm appear.
            buttonsFlowLayoutPanel.Controls.Clear();
            SkinManager.Instance.ApplySkin();
        }

        private MessageDialog(string text, MessageBoxIcon icon, bool canEscape, bool toolWindow) : this()
        {
            labelControl.Text = text;
            using (var _ = labelControl.CreateGraphics())
            {
                // Measures the text wrapped at 60% of the primary screen's working width, e.g. a
                // working area 1920 pixels wide allows at most 1152, so long messages grow taller
                // instead of wider.
                var stringInfo = StringPainter.Default.Calculate(_, labelControl.Appearance, labelControl.Text, (int)(Screen.PrimaryScreen.WorkingArea.Width * 0.6));
                labelControl.Size = GetLabelSize(stringInfo);
            }
            // Runs before GetIcon so that None fails with an ArgumentException naming the
            // parameter, not the generic unknown-icon error.
            AssertIcon(icon);
            iconImage = GetIcon(icon);
            ControlBox = canEscape;
            FormBorderStyle = toolWindow ? FormBorderStyle.FixedToolWindow : FormBorderStyle.FixedSingle;
            ShowInTaskbar = !toolWindow;
        }

        private static Size GetLabelSize(StringInfo stringInfo)
        {
            Size result = stringInfo.Bounds.Size;
            // Example: a measured 150x13 label becomes 200x13, while 350x26 is kept as is.
            if (result.Width <= CORRECT_LABEL_MIN_WIDTH)
                return new Size(CORRECT_LABEL_MIN_WIDTH, result.Height);
            else
                return result;
        }

        private static void AssertIcon(MessageBoxIcon icon)
        {
            if (icon == MessageBoxIcon.None)
                throw new ArgumentException("Please choose a MessageBoxIcon other than None.", "icon");
        }

        private static Image GetIcon(MessageBoxIcon icon)
        {
            // Aliases such as Hand, Stop, Exclamation and Asterisk share values with these four
            // cases, so they resolve here too.
            switch (icon)
            {
                case MessageBoxIcon.Information:
                    return Resources.InfoIcon;
                case MessageBoxIcon.Warning:
                    return Resources.WarningIcon;
                case MessageBoxIcon.Error:
                    return Resources.ErrorIcon;
                case MessageBoxIcon.Question:
                    return Resources.QuestionIcon;
                default:
                    throw new ApplicationException("Unknown icon");
            }
        }

        internal static DialogResult Show(string text, string title, MessageBoxIcon icon, MessageBoxButtons buttons, bool toolWindow = true, Action hyperlinkAction = null)
        {
            if (!messageBoxButtons.ContainsKey(buttons))
                return MessageBox.Show(text, title, buttons, icon);
            // YesNo dialogs get no close box and ignore Escape, so the user must pick Yes or No.
            var dialog = new MessageDialog(text, icon, buttons != MessageBoxButtons.YesNo, toolWindow);
            if (hyperlinkAction != null) dialog.SetHyperlinkAction(hyperlinkAction);
            return dialog.ShowForm(title, buttons);
        }
        
        private void SetHyperlinkAction(Action action)
        {
            hyperlinkLabel.Visible = true;
            hyperlinkAction = action;
        }
        
        public static string Show(string text, string title, MessageBoxIcon icon, bool canEscape, ICollection<string> buttons, string focusedButtonText = null, bool toolWindow = true)
        {
            return new MessageDialog(text, icon, canEscape, toolWindow).ShowForm(title, buttons, focusedButtonText);
        }

        private string ShowForm(string title, ICollection<string> buttons, string focusedButtonText)
        {
            Text = title;
            // Every button gets Count-1 until one matches focusedButtonText, after which it and
            // later buttons get 0; e.g. Save, Discard, Cancel with Discard focused gives 2, 0, 0.
            int tabIndex = buttons.Count - 1;
            foreach (var buttonText in buttons)
            {
                var button = new SimpleButton
                                 {
                                     Text = buttonText,
                                     Height = BUTTON_HEIGHT,
                                     MinimumSize = new Size(BUTTON_WIDTH, 0),
                                     AutoSize = true
                                 };
                button.Click += button_Click;
                buttonsFlowLayoutPanel.Controls.Add(button);
                if (buttonText == focusedButtonText)
                    tabIndex = 0;
                button.TabIndex = tabIndex;
            }
            // Blocks until the form closes, then disposes it before returning the stored button
            // text.
            ShowDialog();
            Dispose();
            return result;
        }

        private DialogResult ShowForm(string title, MessageBoxButtons buttons)
        {
            Text = title;
            foreach (var button in messageBoxButtons[buttons])
            {
                // The button's DialogResult makes the form close and return that value on click,
                // so no Click handler is attached here.
                var b = new SimpleButton {Text = buttonTexts[button], DialogResult = button, Height = BUTTON_HEIGHT, Width = BUTTON_WIDTH};
                buttonsFlowLayoutPanel.Controls.Add(b);
            }
            return ShowDialog();
        }

        private void MessageDialog_Paint(object sender, PaintEventArgs e)
        {
            int top = labelControl.Top;
            // The label's Top is used for both coordinates; the label's 62-pixel left margin
            // leaves room for the icon.
            e.Graphics.DrawImage(iconImage, top, top);
        }

        private void MessageDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape before the focused button; it closes only when
            // ControlBox is on.
            if (e.KeyCode == Keys.Escape && ControlBox)
            {
                e.Handled = true;
                Close();
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            var button = (SimpleButton)sender;
            result = button.Text;
            // Custom buttons carry DialogResult.None, so the form is closed here explicitly.
            if (button.DialogResult == DialogResult.None)
                Close();
        }

        private void labelControl_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(e.Link))
                System.Diagnostics.Process.Start(e.Link);
        }

        private void labelControl1_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            // Reached only when hyperlinkLabel is visible, which SetHyperlinkAction turns on while
            // storing the callback.
            hyperlinkAction.Invoke();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the label row above a three-column table whose two 50% columns keep the button
        /// panel centered.
        /// </summary>
        private void InitializeComponent()
        {
            this.commonFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.labelFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.labelControl = new DevExpress.XtraEditors.LabelControl();
            this.hyperlinkLabel = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.commonFlowLayoutPanel.SuspendLayout();
            this.labelFlowLayoutPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.buttonsFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // commonFlowLayoutPanel
            //
            this.commonFlowLayoutPanel.AutoSize = true;
            this.commonFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.commonFlowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.commonFlowLayoutPanel.Controls.Add(this.labelFlowLayoutPanel);
            this.commonFlowLayoutPanel.Controls.Add(this.tableLayoutPanel);
            this.commonFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commonFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.commonFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.commonFlowLayoutPanel.Name = "commonFlowLayoutPanel";
            this.commonFlowLayoutPanel.Size = new System.Drawing.Size(195, 78);
            this.commonFlowLayoutPanel.TabIndex = 2;
            //
            // labelFlowLayoutPanel
            //
            this.labelFlowLayoutPanel.AutoSize = true;
            this.labelFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.labelFlowLayoutPanel.Controls.Add(this.labelControl);
            this.labelFlowLayoutPanel.Controls.Add(this.hyperlinkLabel);
            this.labelFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFlowLayoutPanel.Location = new System.Drawing.Point(3, 8);
            this.labelFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.labelFlowLayoutPanel.Name = "labelFlowLayoutPanel";
            this.labelFlowLayoutPanel.Size = new System.Drawing.Size(183, 19);
            this.labelFlowLayoutPanel.TabIndex = 0;
            this.labelFlowLayoutPanel.WrapContents = false;
            //
            // labelControl
            //
            this.labelControl.AllowHtmlString = true;
            this.labelControl.Appearance.Options.UseTextOptions = true;
            this.labelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl.Location = new System.Drawing.Point(62, 3);
            this.labelControl.Margin = new System.Windows.Forms.Padding(62, 3, 3, 3);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(63, 13);
            this.labelControl.TabIndex = 1;
            this.labelControl.Text = "labelControl1";
            this.labelControl.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.labelControl_HyperlinkClick);
            //
            // hyperlinkLabel
            //
            this.hyperlinkLabel.AllowHtmlString = true;
            this.hyperlinkLabel.Appearance.FontStyleDelta = System.Drawing.FontStyle.Underline;
            this.hyperlinkLabel.Appearance.Options.UseFont = true;
            this.hyperlinkLabel.Appearance.Options.UseTextOptions = true;
            this.hyperlinkLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.hyperlinkLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.hyperlinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hyperlinkLabel.Location = new System.Drawing.Point(128, 3);
            this.hyperlinkLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.hyperlinkLabel.Name = "hyperlinkLabel";
            this.hyperlinkLabel.Size = new System.Drawing.Size(52, 13);
            this.hyperlinkLabel.TabIndex = 4;
            this.hyperlinkLabel.Text = "<href=www.devexpress.com>Read more</href>";
            this.hyperlinkLabel.Visible = false;
            this.hyperlinkLabel.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.labelControl1_HyperlinkClick);
            //
            // tableLayoutPanel
            //
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) |
            System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Controls.Add(this.buttonsFlowLayoutPanel, 1, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(3, 33);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(183, 35);
            this.tableLayoutPanel.TabIndex = 3;
            //
            // buttonsFlowLayoutPanel
            //
            this.buttonsFlowLayoutPanel.AutoSize = true;
            this.buttonsFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonsFlowLayoutPanel.Controls.Add(this.simpleButton1);
            this.buttonsFlowLayoutPanel.Controls.Add(this.simpleButton2);
            this.buttonsFlowLayoutPanel.Location = new System.Drawing.Point(11, 3);
            this.buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
            this.buttonsFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.buttonsFlowLayoutPanel.Size = new System.Drawing.Size(161, 29);
            this.buttonsFlowLayoutPanel.TabIndex = 0;
            this.buttonsFlowLayoutPanel.WrapContents = false;
            //
            // simpleButton1
            //
            this.simpleButton1.Location = new System.Drawing.Point(6, 3);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(73, 23);
            this.simpleButton1.TabIndex = 0;
            this.simpleButton1.Text = "simpleButton1";
            //
            // simpleButton2
            //
            this.simpleButton2.Location = new System.Drawing.Point(85, 3);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(73, 23);
            this.simpleButton2.TabIndex = 1;
            this.simpleButton2.Text = "simpleButton2";
            //
            // MessageDialog
            //
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(195, 78);
            this.Controls.Add(this.commonFlowLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MessageDialog";
            this.TopMost = true;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MessageDialog_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MessageDialog_KeyDown);
            this.commonFlowLayoutPanel.ResumeLayout(false);
            this.commonFlowLayoutPanel.PerformLayout();
            this.labelFlowLayoutPanel.ResumeLayout(false);
            this.labelFlowLayoutPanel.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.buttonsFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
