/*
 * A DevExpress dialog that shows a player's CAPTCHA check and passes each user action to a
 * CaptchaPresenter. On Load, and again when the timer fires, the form asks the presenter for
 * CAPTCHA info. Completion is reported through OnCaptchaInfoLoaded or OnCaptchaInfoFailed, which
 * move the presenter call onto the UI thread. The presenter then drives the display through the
 * Set* and Show methods. SetPresenter must run before the form loads, because Load and every click
 * handler use the presenter field. The constructor hides most controls, so each appears only once
 * the presenter asks for it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common.Info;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask
{
    internal class CaptchaForm : BaseForm, ICaptchaView
    {
        /// <summary>
        /// Null until SetPresenter is called. Every event handler below dereferences it.
        /// </summary>
        private CaptchaPresenter presenter;
        private IContainer components;
        private GroupControl groupControl;
        private LabelControl helpLabelControl;
        private TableLayoutPanel innerTableLayoutPanel;
        private ProgressBarControl progressBarControl;
        private LabelControl statusLabelControl;
        private LabelControl tooltipLabelControl;
        private CaptchaInfoControl captchaInfoControl;
        private FlowLayoutPanel buttonsFlowLayoutPanel;
        /// <summary>
        /// Its interval is 5000 ms, set in InitializeComponent. timer_Tick stops it, so each
        /// StartTimer call gives exactly one refresh.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private LabelControl errorLabelControl;
        private SimpleButton askCaptchaSimpleButton;
        private SimpleButton closeSimpleButton;
        private MemoEdit eventsMemoEdit;
        private PanelControl panelControl;
        private TableLayoutPanel tableLayoutPanel;
        private SimpleButton newCaptchaSimpleButton;
        private DropDownButton lockBanPlayerDropDownButton;
        private PopupMenu popupMenu;
        private BarButtonItem lockBarButtonItem;
        private BarButtonItem banBarButtonItem;
        private BarButtonItem kickBarButtonItem;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;

        public CaptchaForm()
        {
            InitializeComponent();

            // Every optional control starts hidden. The ask button is also disabled: ShowInfo
            // enables it and SetAskButtonVisible shows it, so both calls are needed before it can
            // be clicked.
            tooltipLabelControl.Visible = false;
            statusLabelControl.Visible = false;
            progressBarControl.Visible = false;
            eventsMemoEdit.Visible = false;
            newCaptchaSimpleButton.Visible = false;
            lockBanPlayerDropDownButton.Visible = false;
            errorLabelControl.Visible = false;
            askCaptchaSimpleButton.Visible = false;
            askCaptchaSimpleButton.Enabled = false;
        }

        /// <summary>
        /// Exposes the embedded info control, so the presenter can fill it without reaching into
        /// the form's controls.
        /// </summary>
        public ICaptchaInfoView InfoView { get { return captchaInfoControl; } }

        public void SetPresenter(CaptchaPresenter presenter)
        {
            this.presenter = presenter;
        }

        public void StartTimer()
        {
            timer.Start();
        }

        public void OnCaptchaInfoLoaded()
        {
            // Invoke blocks the calling thread until the presenter method has run on the UI
            // thread. It needs the form's window handle to exist.
            Invoke((MethodInvoker)presenter.SetCaptchaInfoLoaded);
        }

        public void OnCaptchaInfoFailed(string errorCode)
        {
            Invoke((MethodInvoker)(() => presenter.SetCaptchaInfoFailed(errorCode)));
        }

        public void SetPlayerLogin(string playerLogin)
        {
            Text = $"Ask CAPTCHA for {playerLogin}";
        }

        public void ShowInfo()
        {
            tooltipLabelControl.Visible = true;
            askCaptchaSimpleButton.Text = "Ask CAPTCHA";
            askCaptchaSimpleButton.Enabled = true;
        }

        /// <summary>
        /// The bar's fill is position relative to Maximum. For example, maximum 30 and position 12
        /// draw the bar 40% full. The ask button stays disabled while checking.
        /// </summary>
        public void SetCaptchaProgress(int maximum, int position)
        {
            tooltipLabelControl.Visible = false;
            statusLabelControl.Text = "In progress...";
            statusLabelControl.Visible = true;
            progressBarControl.Properties.Maximum = maximum;
            progressBarControl.Position = position;
            progressBarControl.Visible = true;
            askCaptchaSimpleButton.Text = "Checking...";
            askCaptchaSimpleButton.Enabled = false;
        }

        /// <summary>
        /// statusLabelControl has AllowHtmlString set, so the color and br tags render. For
        /// example, passed=true, question "2+2", answer "4", time 7 gives "Q/A: 2+2/4 in 7
        /// sec&lt;br&gt;CAPTCHA is Passed" in green. An empty answer shows a gray "no answer" and
        /// omits the time.
        /// </summary>
        public void SetCaptchaResult(bool passed, string question, string answer, int time)
        {
            var timeText = String.Empty;
            if (String.IsNullOrEmpty(answer))
            {
                answer = $"<color=gray>{"no answer"}</color>";
            }

            else
            {
                timeText = $" in {time} sec";
            }

            var resultText = passed
                ? $"<color={"green"}>{"Passed"}</color>"
                : $"<color={"red"}>{"Failed"}</color>";
            tooltipLabelControl.Visible = false;
            statusLabelControl.Text = "Q/A: " + question + "/" + answer + timeText + "<br>CAPTCHA is " +
                                resultText;
            statusLabelControl.Visible = true;
            progressBarControl.Visible = false;
            askCaptchaSimpleButton.Text = "Ask CAPTCHA";
            askCaptchaSimpleButton.Enabled = true;
        }

        /// <summary>
        /// Only the first event gets a full timestamp. previous is assigned only in that branch, so
        /// each later line's offset is counted from the first event and truncated to whole seconds.
        /// For example, events at 10:00:00, 10:00:05 and 10:00:12.8 give "+ 5 sec" and "+ 12 sec".
        /// An empty sequence leaves the memo empty, but it is still shown.
        /// </summary>
        public void SetEvents(IEnumerable<Tuple<DateTime, string>> events)
        {
            var strings = new System.Collections.Generic.List<string>();
            DateTime? previous = null;

            foreach (var ev in events)
            {
                if (previous.HasValue)
                {
                    var span = ev.Item1 - previous.Value;
                    var text = $"+ {(int)span.TotalSeconds} sec, {ev.Item2}";
                    strings.Add(text);
                }

                else
                {
                    var text = String.Format(new DateTimeFormatProvider(), "{0}, {1}", ev.Item1, ev.Item2);
                    strings.Add(text);
                    previous = ev.Item1;
                }
            }

            eventsMemoEdit.Text = String.Join("\r\n", strings);
            eventsMemoEdit.Visible = true;
        }

        public void SetNewButtonVisible(bool visible)
        {
            newCaptchaSimpleButton.Visible = visible;
        }

        /// <summary>
        /// The main button does Lock when lockEnabled is set and Ban otherwise, even if banEnabled
        /// is false. The arrow shows only when ban and at least one other action are enabled. For
        /// example, lock=false, ban=true, kick=false gives "Ban player" with no arrow. lock=true,
        /// ban=true, kick=false gives "Lock player" with the arrow.
        /// </summary>
        public void SetLockButtonsEnabled(bool lockEnabled, bool banEnabled, bool kickEnabled)
        {
            if (lockEnabled)
            {
                lockBanPlayerDropDownButton.Text = "Lock player";
                lockBanPlayerDropDownButton.Click += lockPlayerDropDownButton_Click;
            }

            else
            {
                lockBanPlayerDropDownButton.Text = "Ban player";
                lockBanPlayerDropDownButton.Click += banPlayerDropDownButton_Click;
            }

            lockBanPlayerDropDownButton.DropDownArrowStyle = (banEnabled && (lockEnabled || kickEnabled)) ? DropDownArrowStyle.Show : DropDownArrowStyle.Hide;
            lockBarButtonItem.Visibility = lockEnabled ? BarItemVisibility.Always : BarItemVisibility.Never;
            banBarButtonItem.Visibility = banEnabled ? BarItemVisibility.Always : BarItemVisibility.Never;
            kickBarButtonItem.Visibility = kickEnabled ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void SetLockButtonVisible(bool visible)
        {
            lockBanPlayerDropDownButton.Visible = visible;
        }

        public void SetAskButtonVisible(bool visible)
        {
            askCaptchaSimpleButton.Visible = visible;
        }

        /// <summary>
        /// Replaces the default text and tooltip that InitializeComponent gives the error label.
        /// </summary>
        public void SetError(string text, string tooltip)
        {
            errorLabelControl.Text = text;
            errorLabelControl.ToolTip= tooltip;
            errorLabelControl.Visible = true;
        }

        /// <summary>
        /// Starts the first info request as soon as the form loads.
        /// </summary>
        private void CaptchaForm_Load(object sender, EventArgs e)
        {
            presenter.GetCaptchaInfo();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the timer from firing again while the request is pending.
            timer.Stop();
            presenter.GetCaptchaInfo();
        }

        private void helpLabelControl_Click(object sender, EventArgs e)
        {
            presenter.ShowHelp();
        }

        private void askCaptchaSimpleButton_Click(object sender, EventArgs e)
        {
            // Disabling before the call keeps a second click from starting another request.
            // newCaptchaSimpleButton is wired to this same handler, so it also disables the ask
            // button.
            askCaptchaSimpleButton.Enabled = false;
            presenter.AskCaptcha();
        }

        private void lockPlayerDropDownButton_Click(object sender, EventArgs e)
        {
            presenter.LockPlayer();
        }

        private void banPlayerDropDownButton_Click(object sender, EventArgs e)
        {
            presenter.BanPlayer();
        }

        private void lockBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            presenter.LockPlayer();
        }

        private void banBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            presenter.BanPlayer();
        }

        private void kickBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            presenter.KickPlayer();
        }

        private void closeSimpleButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Explicit interface member that forwards to Form.Show. This lets the presenter show the
        /// form through ICaptchaView.
        /// </summary>
        void ICaptchaView.Show()
        {
            Show();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the timer, popupMenu and barManager, which were created with it as
            // their container.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event. The inner table stacks, top to bottom: info
        /// control, tooltip, status, progress bar, events memo. Because the buttons panel flows
        /// right to left, Close sits rightmost.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupControl = new GroupControl();
            helpLabelControl = new LabelControl();
            innerTableLayoutPanel = new TableLayoutPanel();
            eventsMemoEdit = new MemoEdit();
            progressBarControl = new ProgressBarControl();
            statusLabelControl = new LabelControl();
            tooltipLabelControl = new LabelControl();
            captchaInfoControl = new CaptchaInfoControl();
            buttonsFlowLayoutPanel = new FlowLayoutPanel();
            closeSimpleButton = new SimpleButton();
            lockBanPlayerDropDownButton = new DropDownButton();
            popupMenu = new PopupMenu(components);
            lockBarButtonItem = new BarButtonItem();
            banBarButtonItem = new BarButtonItem();
            kickBarButtonItem = new BarButtonItem();
            barManager = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            askCaptchaSimpleButton = new SimpleButton();
            errorLabelControl = new LabelControl();
            timer = new System.Windows.Forms.Timer(components);
            panelControl = new PanelControl();
            newCaptchaSimpleButton = new SimpleButton();
            tableLayoutPanel = new TableLayoutPanel();
            ((ISupportInitialize)groupControl).BeginInit();
            groupControl.SuspendLayout();
            innerTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)eventsMemoEdit.Properties).BeginInit();
            ((ISupportInitialize)progressBarControl.Properties).BeginInit();
            buttonsFlowLayoutPanel.SuspendLayout();
            ((ISupportInitialize)popupMenu).BeginInit();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)panelControl).BeginInit();
            panelControl.SuspendLayout();
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // groupControl
            // 
            groupControl.AutoSize = true;
            groupControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupControl.Controls.Add(helpLabelControl);
            groupControl.Controls.Add(innerTableLayoutPanel);
            groupControl.Dock = DockStyle.Fill;
            groupControl.Location = new Point(6, 6);
            groupControl.Name = "groupControl";
            groupControl.Size = new Size(369, 294);
            groupControl.TabIndex = 3;
            groupControl.Text = "CAPTCHA";
            // 
            // helpLabelControl
            // 
            helpLabelControl.Appearance.Image = Resources.knowledgebasearticle;
            helpLabelControl.Appearance.Options.UseImage = true;
            helpLabelControl.AutoSizeMode = LabelAutoSizeMode.None;
            helpLabelControl.Cursor = System.Windows.Forms.Cursors.Hand;
            helpLabelControl.Location = new Point(63, 1);
            helpLabelControl.Name = "helpLabelControl";
            helpLabelControl.Size = new Size(19, 19);
            helpLabelControl.TabIndex = 11;
            helpLabelControl.Click += helpLabelControl_Click;
            // 
            // innerTableLayoutPanel
            // 
            innerTableLayoutPanel.AutoSize = true;
            innerTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            innerTableLayoutPanel.ColumnCount = 1;
            innerTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            innerTableLayoutPanel.Controls.Add(eventsMemoEdit, 0, 4);
            innerTableLayoutPanel.Controls.Add(progressBarControl, 0, 3);
            innerTableLayoutPanel.Controls.Add(statusLabelControl, 0, 2);
            innerTableLayoutPanel.Controls.Add(tooltipLabelControl, 0, 1);
            innerTableLayoutPanel.Controls.Add(captchaInfoControl, 0, 0);
            innerTableLayoutPanel.Dock = DockStyle.Fill;
            innerTableLayoutPanel.Location = new Point(2, 20);
            innerTableLayoutPanel.Name = "innerTableLayoutPanel";
            innerTableLayoutPanel.RowCount = 5;
            innerTableLayoutPanel.RowStyles.Add(new RowStyle());
            innerTableLayoutPanel.RowStyles.Add(new RowStyle());
            innerTableLayoutPanel.RowStyles.Add(new RowStyle());
            innerTableLayoutPanel.RowStyles.Add(new RowStyle());
            innerTableLayoutPanel.RowStyles.Add(new RowStyle());
            innerTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            innerTableLayoutPanel.Size = new Size(365, 272);
            innerTableLayoutPanel.TabIndex = 19;
            // 
            // eventsMemoEdit
            // 
            eventsMemoEdit.Dock = DockStyle.Fill;
            eventsMemoEdit.EditValue = "";
            eventsMemoEdit.Location = new Point(3, 173);
            eventsMemoEdit.Name = "eventsMemoEdit";
            eventsMemoEdit.Properties.AllowHtmlDraw = DefaultBoolean.True;
            eventsMemoEdit.Properties.ReadOnly = true;
            eventsMemoEdit.Size = new Size(359, 96);
            eventsMemoEdit.TabIndex = 17;
            // 
            // progressBarControl
            // 
            progressBarControl.Dock = DockStyle.Fill;
            progressBarControl.Location = new Point(3, 149);
            progressBarControl.Name = "progressBarControl";
            progressBarControl.Size = new Size(359, 18);
            progressBarControl.TabIndex = 16;
            // 
            // statusLabelControl
            // 
            statusLabelControl.AllowHtmlString = true;
            statusLabelControl.Appearance.Options.UseTextOptions = true;
            statusLabelControl.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            statusLabelControl.Location = new Point(3, 130);
            statusLabelControl.Name = "statusLabelControl";
            statusLabelControl.Size = new Size(67, 13);
            statusLabelControl.TabIndex = 14;
            statusLabelControl.Text = "In progress...";
            // 
            // tooltipLabelControl
            // 
            tooltipLabelControl.Appearance.Image = Resources.info;
            tooltipLabelControl.Appearance.Options.UseImage = true;
            tooltipLabelControl.ImageAlignToText = ImageAlignToText.LeftCenter;
            tooltipLabelControl.Location = new Point(3, 104);
            tooltipLabelControl.Name = "tooltipLabelControl";
            tooltipLabelControl.Size = new Size(208, 20);
            tooltipLabelControl.TabIndex = 13;
            tooltipLabelControl.Text = "Press \"Ask CAPTCHA\" to start checking";
            // 
            // captchaInfoControl
            // 
            captchaInfoControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            captchaInfoControl.Location = new Point(3, 3);
            captchaInfoControl.Name = "captchaInfoControl";
            captchaInfoControl.Size = new Size(359, 95);
            captchaInfoControl.TabIndex = 18;
            // 
            // buttonsFlowLayoutPanel
            // 
            buttonsFlowLayoutPanel.Anchor = AnchorStyles.Right;
            buttonsFlowLayoutPanel.Controls.Add(closeSimpleButton);
            buttonsFlowLayoutPanel.Controls.Add(lockBanPlayerDropDownButton);
            buttonsFlowLayoutPanel.Controls.Add(askCaptchaSimpleButton);
            buttonsFlowLayoutPanel.Controls.Add(errorLabelControl);
            buttonsFlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonsFlowLayoutPanel.Location = new Point(95, 3);
            buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
            buttonsFlowLayoutPanel.Size = new Size(274, 29);
            buttonsFlowLayoutPanel.TabIndex = 5;
            // 
            // closeSimpleButton
            // 
            closeSimpleButton.Anchor = AnchorStyles.None;
            closeSimpleButton.Location = new Point(196, 3);
            closeSimpleButton.Name = "closeSimpleButton";
            closeSimpleButton.Size = new Size(75, 23);
            closeSimpleButton.TabIndex = 3;
            closeSimpleButton.Text = "Close";
            closeSimpleButton.Click += closeSimpleButton_Click;
            // 
            // lockBanPlayerDropDownButton
            // 
            lockBanPlayerDropDownButton.DropDownArrowStyle = DropDownArrowStyle.Show;
            lockBanPlayerDropDownButton.DropDownControl = popupMenu;
            lockBanPlayerDropDownButton.Location = new Point(99, 3);
            lockBanPlayerDropDownButton.Name = "lockBanPlayerDropDownButton";
            lockBanPlayerDropDownButton.Size = new Size(91, 23);
            lockBanPlayerDropDownButton.TabIndex = 5;
            lockBanPlayerDropDownButton.Text = "Lock player";
            // 
            // popupMenu
            // 
            popupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(lockBarButtonItem),
                new LinkPersistInfo(banBarButtonItem),
                new LinkPersistInfo(kickBarButtonItem)
            });
            popupMenu.Manager = barManager;
            popupMenu.Name = "popupMenu";
            // 
            // lockBarButtonItem
            // 
            lockBarButtonItem.Caption = "Lock player";
            lockBarButtonItem.Id = 0;
            lockBarButtonItem.Name = "lockBarButtonItem";
            lockBarButtonItem.ItemClick += lockBarButtonItem_ItemClick;
            // 
            // banBarButtonItem
            // 
            banBarButtonItem.Caption = "Ban player";
            banBarButtonItem.Id = 1;
            banBarButtonItem.Name = "banBarButtonItem";
            banBarButtonItem.ItemClick += banBarButtonItem_ItemClick;
            // 
            // kickBarButtonItem
            // 
            kickBarButtonItem.Caption = "Kick player";
            kickBarButtonItem.Id = 2;
            kickBarButtonItem.Name = "kickBarButtonItem";
            kickBarButtonItem.ItemClick += kickBarButtonItem_ItemClick;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { lockBarButtonItem, banBarButtonItem, kickBarButtonItem });
            barManager.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new Size(381, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 357);
            barDockControlBottom.Manager = barManager;
            barDockControlBottom.Size = new Size(381, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Size = new Size(0, 357);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(381, 0);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Size = new Size(0, 357);
            // 
            // askCaptchaSimpleButton
            // 
            askCaptchaSimpleButton.Anchor = AnchorStyles.None;
            askCaptchaSimpleButton.Location = new Point(18, 3);
            askCaptchaSimpleButton.Name = "askCaptchaSimpleButton";
            askCaptchaSimpleButton.Size = new Size(75, 23);
            askCaptchaSimpleButton.TabIndex = 1;
            askCaptchaSimpleButton.Text = "Ask CAPTCHA";
            askCaptchaSimpleButton.Click += askCaptchaSimpleButton_Click;
            // 
            // errorLabelControl
            // 
            errorLabelControl.Anchor = AnchorStyles.None;
            errorLabelControl.Appearance.Image = Resources.error;
            errorLabelControl.Appearance.Options.UseImage = true;
            errorLabelControl.ImageAlignToText = ImageAlignToText.LeftCenter;
            errorLabelControl.Location = new Point(226, 32);
            errorLabelControl.Name = "errorLabelControl";
            errorLabelControl.Size = new Size(45, 20);
            errorLabelControl.TabIndex = 4;
            errorLabelControl.Text = "error";
            errorLabelControl.ToolTip = "Game session is closed.\r\nTo ask new CAPTCHA please select opened game session.";
            // 
            // timer
            // 
            timer.Interval = 5000;
            timer.Tick += timer_Tick;
            // 
            // panelControl
            // 
            panelControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelControl.BorderStyle = BorderStyles.NoBorder;
            panelControl.Controls.Add(newCaptchaSimpleButton);
            panelControl.Controls.Add(buttonsFlowLayoutPanel);
            panelControl.Location = new Point(3, 303);
            panelControl.Margin = new System.Windows.Forms.Padding(0);
            panelControl.Name = "panelControl";
            panelControl.Size = new Size(375, 35);
            panelControl.TabIndex = 5;
            // 
            // newCaptchaSimpleButton
            // 
            newCaptchaSimpleButton.Anchor = AnchorStyles.None;
            newCaptchaSimpleButton.Location = new Point(6, 6);
            newCaptchaSimpleButton.Name = "newCaptchaSimpleButton";
            newCaptchaSimpleButton.Size = new Size(80, 23);
            newCaptchaSimpleButton.TabIndex = 6;
            newCaptchaSimpleButton.Text = "New CAPTCHA";
            newCaptchaSimpleButton.Click += askCaptchaSimpleButton_Click;
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.AutoSize = true;
            tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(groupControl, 0, 0);
            tableLayoutPanel.Controls.Add(panelControl, 0, 1);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.Padding = new System.Windows.Forms.Padding(3);
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.Size = new Size(381, 357);
            tableLayoutPanel.TabIndex = 0;
            // 
            // CaptchaForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(381, 357);
            Controls.Add(tableLayoutPanel);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "CaptchaForm";
            Text = "CAPTCHA";
            Load += CaptchaForm_Load;
            ((ISupportInitialize)groupControl).EndInit();
            groupControl.ResumeLayout(false);
            groupControl.PerformLayout();
            innerTableLayoutPanel.ResumeLayout(false);
            innerTableLayoutPanel.PerformLayout();
            ((ISupportInitialize)eventsMemoEdit.Properties).EndInit();
            ((ISupportInitialize)progressBarControl.Properties).EndInit();
            buttonsFlowLayoutPanel.ResumeLayout(false);
            buttonsFlowLayoutPanel.PerformLayout();
            ((ISupportInitialize)popupMenu).EndInit();
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)panelControl).EndInit();
            panelControl.ResumeLayout(false);
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
