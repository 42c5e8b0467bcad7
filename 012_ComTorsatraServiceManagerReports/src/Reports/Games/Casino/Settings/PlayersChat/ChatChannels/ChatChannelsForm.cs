/*
 * Edits a casino's chat channels, grouped into one tab per face, on top of a ChatChannelsBean that
 * loads and saves them and reports back through its OnLoad and OnSave callbacks. One settings
 * panel, holding the channel list and the name, status and welcome message editors, is moved into
 * whichever tab is selected, and the list is refilled with that face's channels. Init copies the
 * selected channel into the editors, and SaveSelectedChannel writes them back after
 * ValidateEditors passes, before tab switches, item switches and saves. Edited values are compared
 * with the bean's initial copies, looked up by Guid, to mark channels with unsaved changes.
 */
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.ChatChannels
{
    // ReSharper disable once InconsistentNaming
    internal class ChatChannelsForm : BaseForm
    {
        /// <summary>
        /// Tooltip for the changed-value icon that the list shows next to edited channels.
        /// </summary>
        private const string TOOLTIP = "Channel has\nunsaved changes";

        /// <summary>
        /// Format string handed to StringUtils.GenerateName when a channel is added.
        /// </summary>
        private const string NEW_CHANNEL = "New Channel {0}";
        private const string CHAT_CHANNEL_ALREADY_EXISTS = "Chat channel already exists";
        private const string DELETE_QUESTION = "Do you really want to delete channel: '{0}'?";

        /// <summary>
        /// Tracks whether the editors differ from the stored initial state of the selected channel,
        /// styles the editors and their labels to match, and mirrors the overall result onto the
        /// list's changed-value icon.
        /// </summary>
        private class ChatChannelChangedValueControlGroups
        {
            private readonly ChatChannelsForm form;

            private readonly ChangedValueControlGroups changedValueControlGroups;

            private readonly ChatChannelsBean bean;

            public ChatChannelChangedValueControlGroups(ChatChannelsBean bean, ChatChannelsForm form)
            {
                this.bean = bean;
                this.form = form;
                // Each group pairs an editor with the check that decides whether it has changed,
                // plus the labels styled with it. The name group also styles the header labels
                // above the editors.
                this.changedValueControlGroups = new ChangedValueControlGroups(new[] { new ChangedValueControlGroup(
                    form.channelNameTextEdit, ChatChannelNameChanged,
                    new BaseControl[]
                    {
                        form.channelLabelControl, form.channelNameLabelControl, form.channelNameTitleLabelControl
                    }
                ), new ChangedValueControlGroup(
                    form.welcomeMessageMemoEdit, WelcomeMessageChanged,
                    new BaseControl[]
                    {
                        form.welcomeMessageLabelControl
                    }
                ), new ChangedValueControlGroup(
                    form.statusTextEdit, ChatEnabledChanged, new BaseControl[]
                    {
                        form.statusTitleLabelControl
                    }
                ) })
                {
                    // The group-level change flag is forwarded to the list so the selected item's
                    // icon follows the editors.
                    ValueChanged = ValueChanged
                };
            }

            /// <summary>
            /// Returns null when nothing is selected or the selected channel has no Guid. A channel
            /// without a Guid has no initial copy, so every check below reports it as changed.
            /// </summary>
            private BLChatChannelEditable GetSelectedInitialChannel()
            {
                BLChatChannelEditable channel = form.SelectedChannel;
                if (channel == null || channel.Guid == null)
                {
                    return null;
                }

                return bean.InitialChatChannels[channel.Guid];
            }

            private bool ChatChannelNameChanged()
            {
                BLChatChannelEditable initialChannel = GetSelectedInitialChannel();
                // Compares the initial name with the editor's current value, not with the channel
                // object, which is only updated by SaveSelectedChannel.
                return initialChannel == null || initialChannel.Name != form.ChannelName;
            }

            private bool WelcomeMessageChanged()
            {
                BLChatChannelEditable initialChannel = GetSelectedInitialChannel();
                // WelcomeMessage maps an empty memo to null, so clearing the memo of a channel
                // whose initial message is null is not seen as a change.
                return initialChannel == null || initialChannel.WelcomeMessage != form.WelcomeMessage;
            }

            private bool ChatEnabledChanged()
            {
                BLChatChannelEditable initialChannel = GetSelectedInitialChannel();
                return initialChannel == null || !(initialChannel.Enabled == form.ChatEnabled);
            }

            private void ValueChanged(bool changed)
            {
                form.listBoxStyledTreeListControl.ShowChangedValueIcon(changed);
            }

            public void CheckAndSetChangedValueStyles()
            {
                changedValueControlGroups.CheckAndSetChangedValueStyles();
            }
        }

        private readonly ChatChannelsBean bean;

        /// <summary>
        /// Created in the public constructor after the bean is assigned, because its checks read
        /// the bean's initial channels.
        /// </summary>
        private readonly ChatChannelChangedValueControlGroups changedValueControlGroups;

        private System.ComponentModel.IContainer components;
        private SimpleButton saveSimpleButton;
        private SimpleButton cancelSimpleButton;
        private MemoEdit welcomeMessageMemoEdit;
        private LabelControl welcomeMessageLabelControl;
        private LabelControl statusTitleLabelControl;
        private TextEdit channelNameTextEdit;
        private LabelControl channelNameTitleLabelControl;
        private ListBoxStyledTreeListControl listBoxStyledTreeListControl;
        private DXValidationProvider dxValidationProvider;
        private DXErrorProvider dxErrorProvider;
        private XtraTabControl tabControl;
        private XtraTabPage faceTabPage;
        private StandaloneBarDockControl standaloneBarDockControl;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;
        private BarManager barManager;
        private Bar mainMenu;
        private BarButtonItem addChannelBarButtonItem;
        private BarButtonItem deleteChannelBarButtonItem;
        private PanelControl settingsPanelControl;
        private LabelControl channelNameLabelControl;
        private LabelControl channelLabelControl;
        private HyperlinkLabelControl statusHyperlinkLabelControl;
        private TextEdit statusTextEdit;
        private FlowLayoutPanel channelFlowLayoutPanel;

        /// <summary>
        /// Designer setup and fixed editor rules shared by the public constructor. Add and Save
        /// stay disabled until OnLoad reports a successful load. Delete is enabled later by Init,
        /// depending on the selected channel.
        /// </summary>
        private ChatChannelsForm()
        {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            listBoxStyledTreeListControl.SetChangedValueIconTooTip(TOOLTIP);
            listBoxStyledTreeListControl.HideDeleteColumn();
            listBoxStyledTreeListControl.SelectedItemChanged = SelectedItemChanged;
            listBoxStyledTreeListControl.BeforeSelectItem = BeforeSelectItem;
            dxValidationProvider.SetValidationRule(channelNameTextEdit, new TrimmedStringRequiredValidationRule());
            // Names are limited to 50 characters and welcome messages to 1024.
            channelNameTextEdit.Properties.MaxLength = 50;
            welcomeMessageMemoEdit.Properties.MaxLength = 1024;
            EnableAdd(false);
            EnableDelete(false);
            EnableSave(false);
        }

        public ChatChannelsForm(ChatChannelsBean bean) : this()
        {
            this.bean = bean;
            // The bean reports load and save results through these callbacks, which marshal the
            // work onto the UI thread.
            this.bean.OnLoad = OnLoad;
            this.bean.OnSave = OnSave;
            changedValueControlGroups = new ChatChannelChangedValueControlGroups(bean, this);
        }

        /// <summary>
        /// Reads the text editor's EditValue directly, so it is null after Init clears the editors.
        /// </summary>
        private string ChannelName
        {
            get
            {
                return (string)channelNameTextEdit.EditValue;
            }
            set
            {
                channelNameTextEdit.EditValue = value;
            }
        }

        private string WelcomeMessage
        {
            get
            {
                // An empty memo is reported as null, matching channels that have no welcome
                // message.
                if (!string.IsNullOrEmpty(welcomeMessageMemoEdit.Text))
                {
                    return welcomeMessageMemoEdit.Text;
                }

                return null;
            }
            set
            {
                welcomeMessageMemoEdit.EditValue = value;
            }
        }

        /// <summary>
        /// The enabled flag is held only as the status editor's text: true exactly when it reads
        /// "Enabled". The hyperlink shows the opposite action, so setting true gives "Enabled" with
        /// the link "Disable".
        /// </summary>
        private bool ChatEnabled
        {
            get
            {
                return statusTextEdit.Text == "Enabled";
            }
            set
            {
                statusTextEdit.Text = value ? "Enabled" : "Disabled";
                statusHyperlinkLabelControl.Text = value ? "Disable" : "Enable";
            }
        }

        private void EnableAdd(bool enabled)
        {
            addChannelBarButtonItem.Enabled = enabled;
        }

        private void EnableDelete(bool enabled)
        {
            deleteChannelBarButtonItem.Enabled = enabled;
        }

        private void EnableSave(bool enable)
        {
            saveSimpleButton.Enabled = enable;
        }

        /// <summary>
        /// The callback may arrive off the UI thread, so Invoke runs the body on it. A failed load
        /// (false) leaves Add and Save disabled.
        /// </summary>
        private void OnLoad(bool loaded)
        {
            Invoke(
                new MethodInvoker(
                    () =>
                    {
                        if (loaded)
                        {
                            // Removes the designer's placeholder page and builds one page per
                            // face.
                            tabControl.TabPages.Clear();
                            foreach (string face in bean.Faces)
                            {
                                XtraTabPage tabPage = tabControl.TabPages.Add(face);
                                if (bean.SelectedChatChannel != null && bean.SelectedChatChannel.Face == face)
                                {
                                    // Selecting the page raises the page change events. Their
                                    // handler passes bean.SelectedChatChannel to the list as the
                                    // item to preselect, so the value must still be set here.
                                    tabControl.SelectedTabPage = tabPage;
                                }
                            }
                            // Cleared after the tabs are built so later tab switches do not
                            // preselect this channel again.
                            bean.SelectedChatChannel = null;
                            // In Create mode the dialog opens with a fresh channel in the selected
                            // tab.
                            if (bean.OperationType == OperationType.Create)
                            {
                                AddChatChannel();
                            }
                            EnableAdd(true);
                            EnableSave(true);
                        }
                    }
                )
            );
        }

        /// <summary>
        /// The flag reports whether the save succeeded. On success the form closes. Otherwise Save,
        /// disabled by the Save click, is enabled again so the user can retry.
        /// </summary>
        private void OnSave(bool loaded)
        {
            Invoke(
                new MethodInvoker(
                    () =>
                    {
                        if (loaded)
                        {
                            Close();
                        }
                        else
                        {
                            EnableSave(true);
                        }
                    }
                )
            );
        }

        private BLChatChannelEditable SelectedChannel
        {
            get
            {
                return listBoxStyledTreeListControl.GetSelectedValue<BLChatChannelEditable>();
            }
        }

        /// <summary>
        /// Fills the editors from a channel, or clears them and shows Disabled when there is none.
        /// Change styling is then refreshed. Delete is allowed only for channels that are neither
        /// default nor jackpot channels.
        /// </summary>
        private void Init(BLChatChannelEditable chatChannel)
        {
            if (chatChannel != null)
            {
                ChannelName = chatChannel.Name;
                WelcomeMessage = chatChannel.WelcomeMessage;
                ChatEnabled = chatChannel.Enabled;
            }
            else
            {
                ChannelName = null;
                WelcomeMessage = null;
                ChatEnabled = false;
            }
            changedValueControlGroups.CheckAndSetChangedValueStyles();
            EnableDelete(chatChannel != null && !chatChannel.DefaultChannel && !chatChannel.JackpotChannel);
        }

        /// <summary>
        /// Leaving a tab requires valid editors. Their values are committed to the selected channel
        /// before the list is refilled for the new tab; otherwise the switch is cancelled.
        /// </summary>
        private void tabControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (ValidateEditors())
            {
                SaveSelectedChannel();
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == null)
            {
                return;
            }

            // Adding the shared panel to the new page moves it out of the previous page, since a
            // control has one parent.
            e.Page.Controls.Add(settingsPanelControl);
            // A tab's channels are those whose Face equals the page caption.
            ICollection<BLChatChannelEditable> channels = bean.ChatChannels
                .Where(channel => channel.Face == e.Page.Text).ToList();
            listBoxStyledTreeListControl.AddValues(channels, bean.SelectedChatChannel);
            // Marks channels that have no Guid or that differ from their initial copy. Tab
            // switches commit edits, so returning to a tab still shows which channels have unsaved
            // changes.
            foreach (BLChatChannelEditable channel in channels)
            {
                if (channel.Guid != null)
                {
                    BLChatChannelEditable initialChannel = bean.InitialChatChannels[channel.Guid];
                    if (channel.Equals(initialChannel))
                    {
                        continue;
                    }
                }
                listBoxStyledTreeListControl.ShowChangedValueIcon(channel);
            }
        }

        private void SelectedItemChanged()
        {
            BLChatChannelEditable chatChannel = SelectedChannel;
            Init(chatChannel);
            if (chatChannel == null)
            {
                return;
            }
            // Default channels keep their name and status: the name editor is read-only and the
            // status link is disabled. Other channels get both back, since the editors are shared
            // between selections.
            if (chatChannel.DefaultChannel)
            {
                statusHyperlinkLabelControl.Enabled = false;
                channelNameTextEdit.Properties.ReadOnly = true;
            }
            else
            {
                statusHyperlinkLabelControl.Enabled = true;
                channelNameTextEdit.Properties.ReadOnly = false;
            }
        }

        /// <summary>
        /// Writes the editors into the selected channel object and refreshes the list so a renamed
        /// item shows its new name. Does nothing when no channel is selected.
        /// </summary>
        private void SaveSelectedChannel()
        {
            BLChatChannelEditable chatChannel = SelectedChannel;
            if (chatChannel == null)
            {
                return;
            }
            chatChannel.Name = ChannelName;
            chatChannel.Enabled = ChatEnabled;
            chatChannel.WelcomeMessage = WelcomeMessage;
            listBoxStyledTreeListControl.UpdateItems();
        }

        /// <summary>
        /// Checks the editor's name against the other channels in the list, which holds only the
        /// current tab's channels. Reference inequality skips the selected channel itself. The
        /// string comparison is case-sensitive, so "Lobby" and "lobby" both pass.
        /// </summary>
        private bool CheckChannelName()
        {
            BLChatChannelEditable selectedChannel = SelectedChannel;
            ICollection<BLChatChannelEditable> channels = GetChannels();
            if (selectedChannel != null && !CollectionUtils.IsEmpty(channels))
            {
                foreach (BLChatChannelEditable channel in channels)
                {
                    if (channel != selectedChannel && channel.Name == ChannelName)
                    {
                        dxErrorProvider.SetError(channelNameTextEdit, CHAT_CHANNEL_ALREADY_EXISTS);
                        return false;
                    }
                }
            }
            // Clears every error on this provider, including a duplicate-name error left from an
            // earlier check.
            dxErrorProvider.ClearErrors();
            return true;
        }

        private bool ValidateEditors()
        {
            // With an empty list the editors belong to no channel, so there is nothing to
            // validate.
            if (listBoxStyledTreeListControl.IsEmpty)
            {
                return true;
            }
            dxErrorProvider.ClearErrors();
            // Both checks always run, so a blank name and a duplicate name can each show an error
            // in the same pass. For example, a duplicate name that passes the required rule counts
            // one error and returns false.
            int errors = 0;
            if (!dxValidationProvider.Validate())
            {
                errors++;
            }
            if (!CheckChannelName())
            {
                errors++;
            }
            return errors == 0;
        }

        /// <summary>
        /// Called by the list before its selection changes; returning false keeps the current item.
        /// When the item is being deleted, validation is skipped, but the editors are still
        /// committed to the selected channel.
        /// </summary>
        private bool BeforeSelectItem(bool isDeletingItem)
        {
            if (!isDeletingItem && !ValidateEditors())
            {
                return false;
            }
            SaveSelectedChannel();
            return true;
        }

        private ICollection<BLChatChannelEditable> GetChannels()
        {
            return listBoxStyledTreeListControl.GetValues<BLChatChannelEditable>();
        }

        private void addChannelBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The current channel must be valid before a new one is added.
            if (!ValidateEditors())
            {
                return;
            }
            AddChatChannel();
        }

        private void deleteChannelBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Delete is enabled only while Init sees a selected, non-default, non-jackpot channel,
            // so SelectedChannel is expected here.
            if (MessageHelper.ShowQuestionMessage(string.Format(DELETE_QUESTION, SelectedChannel.Name)) == DialogResult.No)
            {
                return;
            }
            bean.ChatChannels.Remove(SelectedChannel);
            listBoxStyledTreeListControl.DeleteSelectedItem();
            // Once the last channel is gone, leftover validation errors are cleared because no
            // channel is being edited. Otherwise the channel now selected is validated so its
            // error marks are current.
            if (listBoxStyledTreeListControl.IsEmpty)
            {
                DevExpressControlHelper.ClearErrors(dxValidationProvider);
            }
            else
            {
                ValidateEditors();
            }
        }

        /// <summary>
        /// The generated name is based on the current tab's channels. The channel is bound to the
        /// selected tab's face and added to the bean, so it is saved and reappears when the tab is
        /// revisited. Init then loads it into the editors.
        /// </summary>
        private void AddChatChannel()
        {
            string channelName = StringUtils.GenerateName(GetChannels(), NEW_CHANNEL);
            BLChatChannelEditable chatChannel = new BLChatChannelEditable(tabControl.SelectedTabPage.Text, channelName);
            bean.ChatChannels.Add(chatChannel);
            listBoxStyledTreeListControl.AddValue(chatChannel);
            Init(chatChannel);
        }

        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            if (!ValidateEditors())
            {
                return;
            }

            // Commits the open channel before saving. Save stays disabled until OnSave reports the
            // result. The Save delegate may be null, in which case nothing is sent.
            SaveSelectedChannel();
            EnableSave(false);
            if (bean.Save != null)
            {
                bean.Save();
            }
        }

        private void cancelSimpleButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void statusHyperlinkLabelControl_Click(object sender, EventArgs e)
        {
            // Flips the status through ChatEnabled, which updates both the status text and the
            // link caption.
            ChatEnabled = !ChatEnabled;
        }

        private void channelNameTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Keeps the "Channel:" header in step with the name being typed.
            channelNameLabelControl.Text = ChannelName;
        }

        private void ChatChannelsForm_Load(object sender, EventArgs e)
        {
            // The designer size becomes the minimum size, so the window can grow but not shrink
            // below it.
            this.MinimumSize = new Size(Width, Height);
        }

        private void channelNameTextEdit_Validated(object sender, EventArgs e)
        {
            // Re-checks the required-name rule and uniqueness when the name editor loses focus, so
            // errors show without waiting for a save or switch.
            dxValidationProvider.Validate((Control)sender);
            CheckChannelName();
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
        /// Designer layout. The single faceTabPage is a placeholder that OnLoad replaces with one
        /// page per face. The standalone bar holds the Add and Delete buttons above the channel
        /// list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.saveSimpleButton = new SimpleButton();
            this.cancelSimpleButton = new SimpleButton();
            this.standaloneBarDockControl = new StandaloneBarDockControl();
            this.listBoxStyledTreeListControl = new ListBoxStyledTreeListControl();
            this.welcomeMessageMemoEdit = new MemoEdit();
            this.welcomeMessageLabelControl = new LabelControl();
            this.statusTitleLabelControl = new LabelControl();
            this.channelNameTextEdit = new TextEdit();
            this.channelNameTitleLabelControl = new LabelControl();
            this.dxValidationProvider = new DXValidationProvider(this.components);
            this.dxErrorProvider = new DXErrorProvider(this.components);
            this.tabControl = new XtraTabControl();
            this.faceTabPage = new XtraTabPage();
            this.settingsPanelControl = new PanelControl();
            this.channelFlowLayoutPanel = new FlowLayoutPanel();
            this.channelLabelControl = new LabelControl();
            this.channelNameLabelControl = new LabelControl();
            this.statusHyperlinkLabelControl = new HyperlinkLabelControl();
            this.statusTextEdit = new TextEdit();
            this.barManager = new BarManager(this.components);
            this.mainMenu = new Bar();
            this.addChannelBarButtonItem = new BarButtonItem();
            this.deleteChannelBarButtonItem = new BarButtonItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.welcomeMessageMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.channelNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.faceTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingsPanelControl)).BeginInit();
            this.settingsPanelControl.SuspendLayout();
            this.channelFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // saveSimpleButton
            // 
            this.saveSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.saveSimpleButton.Location = new Point(569, 320);
            this.saveSimpleButton.Name = "saveSimpleButton";
            this.saveSimpleButton.Size = new Size(75, 23);
            this.saveSimpleButton.TabIndex = 2;
            this.saveSimpleButton.Text = "Save";
            this.saveSimpleButton.Click += new EventHandler(this.saveSimpleButton_Click);
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelSimpleButton.Location = new Point(650, 320);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new Size(75, 23);
            this.cancelSimpleButton.TabIndex = 3;
            this.cancelSimpleButton.Text = "Cancel";
            this.cancelSimpleButton.Click += new EventHandler(this.cancelSimpleButton_Click);
            // 
            // standaloneBarDockControl
            // 
            this.standaloneBarDockControl.CausesValidation = false;
            this.standaloneBarDockControl.Location = new Point(3, 5);
            this.standaloneBarDockControl.Manager = this.barManager;
            this.standaloneBarDockControl.Name = "standaloneBarDockControl";
            this.standaloneBarDockControl.Size = new Size(217, 27);
            this.standaloneBarDockControl.Text = "standaloneBarDockControl1";
            // 
            // listBoxStyledTreeListControl
            // 
            this.listBoxStyledTreeListControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.listBoxStyledTreeListControl.Location = new Point(3, 30);
            this.listBoxStyledTreeListControl.Name = "listBoxStyledTreeListControl";
            this.listBoxStyledTreeListControl.Size = new Size(217, 241);
            this.listBoxStyledTreeListControl.TabIndex = 0;
            // 
            // welcomeMessageMemoEdit
            // 
            this.welcomeMessageMemoEdit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.welcomeMessageMemoEdit.Location = new Point(359, 88);
            this.welcomeMessageMemoEdit.Name = "welcomeMessageMemoEdit";
            this.welcomeMessageMemoEdit.Size = new Size(345, 183);
            this.welcomeMessageMemoEdit.TabIndex = 5;
            // 
            // welcomeMessageLabelControl
            // 
            this.welcomeMessageLabelControl.Location = new Point(242, 90);
            this.welcomeMessageLabelControl.Name = "welcomeMessageLabelControl";
            this.welcomeMessageLabelControl.Size = new Size(88, 13);
            this.welcomeMessageLabelControl.TabIndex = 4;
            this.welcomeMessageLabelControl.Text = "Welcome message";
            // 
            // statusTitleLabelControl
            // 
            this.statusTitleLabelControl.Location = new Point(242, 40);
            this.statusTitleLabelControl.Name = "statusTitleLabelControl";
            this.statusTitleLabelControl.Size = new Size(31, 13);
            this.statusTitleLabelControl.TabIndex = 2;
            this.statusTitleLabelControl.Text = "Status";
            // 
            // channelNameTextEdit
            // 
            this.channelNameTextEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.channelNameTextEdit.Location = new Point(359, 62);
            this.channelNameTextEdit.Name = "channelNameTextEdit";
            this.channelNameTextEdit.Size = new Size(345, 20);
            this.channelNameTextEdit.TabIndex = 1;
            this.channelNameTextEdit.EditValueChanged += new EventHandler(this.channelNameTextEdit_EditValueChanged);
            this.channelNameTextEdit.Validated += new EventHandler(this.channelNameTextEdit_Validated);
            // 
            // channelNameTitleLabelControl
            // 
            this.channelNameTitleLabelControl.Location = new Point(242, 65);
            this.channelNameTitleLabelControl.Name = "channelNameTitleLabelControl";
            this.channelNameTitleLabelControl.Size = new Size(68, 13);
            this.channelNameTitleLabelControl.TabIndex = 0;
            this.channelNameTitleLabelControl.Text = "Channel name";
            // 
            // dxValidationProvider
            // 
            this.dxValidationProvider.ValidateHiddenControls = false;
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl.Location = new Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.faceTabPage;
            this.tabControl.Size = new Size(713, 302);
            this.tabControl.TabIndex = 4;
            this.tabControl.TabPages.AddRange(new XtraTabPage[] { this.faceTabPage });
            this.tabControl.SelectedPageChanged += new TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            this.tabControl.SelectedPageChanging += new TabPageChangingEventHandler(this.tabControl_SelectedPageChanging);
            // 
            // faceTabPage
            // 
            this.faceTabPage.Controls.Add(this.settingsPanelControl);
            this.faceTabPage.Name = "faceTabPage";
            this.faceTabPage.Size = new Size(707, 274);
            this.faceTabPage.Text = " ";
            // 
            // settingsPanelControl
            // 
            this.settingsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.settingsPanelControl.Controls.Add(this.channelFlowLayoutPanel);
            this.settingsPanelControl.Controls.Add(this.statusHyperlinkLabelControl);
            this.settingsPanelControl.Controls.Add(this.statusTextEdit);
            this.settingsPanelControl.Controls.Add(this.welcomeMessageMemoEdit);
            this.settingsPanelControl.Controls.Add(this.listBoxStyledTreeListControl);
            this.settingsPanelControl.Controls.Add(this.welcomeMessageLabelControl);
            this.settingsPanelControl.Controls.Add(this.standaloneBarDockControl);
            this.settingsPanelControl.Controls.Add(this.statusTitleLabelControl);
            this.settingsPanelControl.Controls.Add(this.channelNameTitleLabelControl);
            this.settingsPanelControl.Controls.Add(this.channelNameTextEdit);
            this.settingsPanelControl.Dock = DockStyle.Fill;
            this.settingsPanelControl.Location = new Point(0, 0);
            this.settingsPanelControl.Name = "settingsPanelControl";
            this.settingsPanelControl.Size = new Size(707, 274);
            this.settingsPanelControl.TabIndex = 2;
            // 
            // channelFlowLayoutPanel
            // 
            this.channelFlowLayoutPanel.AutoSize = true;
            this.channelFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.channelFlowLayoutPanel.Controls.Add(this.channelLabelControl);
            this.channelFlowLayoutPanel.Controls.Add(this.channelNameLabelControl);
            this.channelFlowLayoutPanel.Location = new Point(223, 12);
            this.channelFlowLayoutPanel.Name = "channelFlowLayoutPanel";
            this.channelFlowLayoutPanel.Size = new Size(121, 19);
            this.channelFlowLayoutPanel.TabIndex = 17;
            // 
            // channelLabelControl
            // 
            this.channelLabelControl.Location = new Point(3, 3);
            this.channelLabelControl.Name = "channelLabelControl";
            this.channelLabelControl.Size = new Size(43, 13);
            this.channelLabelControl.TabIndex = 7;
            this.channelLabelControl.Text = "Channel:";
            // 
            // channelNameLabelControl
            // 
            this.channelNameLabelControl.Location = new Point(52, 3);
            this.channelNameLabelControl.Name = "channelNameLabelControl";
            this.channelNameLabelControl.Size = new Size(66, 13);
            this.channelNameLabelControl.TabIndex = 8;
            this.channelNameLabelControl.Text = "channel name";
            // 
            // statusHyperlinkLabelControl
            // 
            this.statusHyperlinkLabelControl.Appearance.BackColor = Color.Transparent;
            this.statusHyperlinkLabelControl.Appearance.Options.UseBackColor = true;
            this.statusHyperlinkLabelControl.Cursor = Cursors.Hand;
            this.statusHyperlinkLabelControl.Location = new Point(432, 40);
            this.statusHyperlinkLabelControl.Name = "statusHyperlinkLabelControl";
            this.statusHyperlinkLabelControl.Size = new Size(31, 13);
            this.statusHyperlinkLabelControl.TabIndex = 15;
            this.statusHyperlinkLabelControl.Text = "Status";
            this.statusHyperlinkLabelControl.Click += new EventHandler(this.statusHyperlinkLabelControl_Click);
            // 
            // statusTextEdit
            // 
            this.statusTextEdit.EditValue = "Status";
            this.statusTextEdit.Location = new Point(359, 38);
            this.statusTextEdit.MenuManager = this.barManager;
            this.statusTextEdit.Name = "statusTextEdit";
            this.statusTextEdit.Properties.Appearance.BackColor = Color.Transparent;
            this.statusTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.statusTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.statusTextEdit.Properties.ReadOnly = true;
            this.statusTextEdit.Size = new Size(67, 18);
            this.statusTextEdit.TabIndex = 14;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new Bar[] { this.mainMenu });
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.standaloneBarDockControl);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[] { this.addChannelBarButtonItem, this.deleteChannelBarButtonItem });
            this.barManager.MainMenu = this.mainMenu;
            this.barManager.MaxItemId = 2;
            // 
            // mainMenu
            // 
            this.mainMenu.BarName = "Main menu";
            this.mainMenu.DockCol = 0;
            this.mainMenu.DockRow = 0;
            this.mainMenu.DockStyle = BarDockStyle.Standalone;
            this.mainMenu.FloatLocation = new Point(566, 194);
            this.mainMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(this.addChannelBarButtonItem),
                new LinkPersistInfo(this.deleteChannelBarButtonItem, true)
            });
            this.mainMenu.OptionsBar.AllowQuickCustomization = false;
            this.mainMenu.OptionsBar.DrawDragBorder = false;
            this.mainMenu.OptionsBar.MultiLine = true;
            this.mainMenu.OptionsBar.UseWholeRow = true;
            this.mainMenu.StandaloneBarDockControl = this.standaloneBarDockControl;
            this.mainMenu.Text = "Main menu";
            // 
            // addChannelBarButtonItem
            // 
            this.addChannelBarButtonItem.Caption = "Add new";
            this.addChannelBarButtonItem.Id = 0;
            this.addChannelBarButtonItem.ImageOptions.Image = Resources.chat_channel_add;
            this.addChannelBarButtonItem.Name = "addChannelBarButtonItem";
            this.addChannelBarButtonItem.ItemClick += new ItemClickEventHandler(this.addChannelBarButtonItem_ItemClick);
            // 
            // deleteChannelBarButtonItem
            // 
            this.deleteChannelBarButtonItem.Caption = "Delete";
            this.deleteChannelBarButtonItem.Id = 1;
            this.deleteChannelBarButtonItem.ImageOptions.Image = Resources.chat_channel_delete;
            this.deleteChannelBarButtonItem.Name = "deleteChannelBarButtonItem";
            this.deleteChannelBarButtonItem.ItemClick += new ItemClickEventHandler(this.deleteChannelBarButtonItem_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new Size(737, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 355);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new Size(737, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new Size(0, 355);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(737, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new Size(0, 355);
            // 
            // ChatChannelsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(737, 355);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.cancelSimpleButton);
            this.Controls.Add(this.saveSimpleButton);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.Name = "ChatChannelsForm";
            this.ShowIcon = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "Chat Channels";
            this.Load += new EventHandler(this.ChatChannelsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.welcomeMessageMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.channelNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.faceTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.settingsPanelControl)).EndInit();
            this.settingsPanelControl.ResumeLayout(false);
            this.settingsPanelControl.PerformLayout();
            this.channelFlowLayoutPanel.ResumeLayout(false);
            this.channelFlowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
