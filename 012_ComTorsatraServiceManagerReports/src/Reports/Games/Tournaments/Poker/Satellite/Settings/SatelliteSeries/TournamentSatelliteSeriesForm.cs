/*
 * Acts as the view for a presenter that edits a satellite tournament series: a tree of tournament
 * links, a currency choice, and a details panel for the focused link. SetPresenter must run before
 * the form loads, because every event handler calls the presenter. The Load handler subscribes to
 * focus changes and calls presenter.Load. After that, the user's clicks, drags and selection
 * changes go to the presenter, which calls back the public setters to fill labels, combo boxes and
 * visibility. The Ticket Up and Ticket Down candidate lists come from walking the tree around the
 * focused node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
	internal partial class TournamentSatelliteSeriesForm : BaseForm
	{
		/// <summary>
		/// Null until SetPresenter runs, so any event before that would throw
		/// NullReferenceException.
		/// </summary>
		private TournamentSatelliteSeriesPresenter presenter;

		public TournamentSatelliteSeriesForm()
		{
			InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            // Clears the designer's placeholder texts so the labels stay blank until the presenter
            // fills them.
            nameLabel.Text = totalCostLabel.Text = oneselfLabel.Text = additionalInfoLabel.Text = String.Empty;
			repositoryItemRichTextEdit.SetUtf8Encoding();
            DevExpressControlHelper.ConfigureDefaultToolTip(toolTipController);
		}

		public void SetPresenter(TournamentSatelliteSeriesPresenter presenter)
		{
			this.presenter = presenter;
			// Payout table edits made in the embedded control are reported straight to the
			// presenter.
			payoutTableControl.OnPayoutTableChanged = presenter.PayoutTableChanged;
		}

		public void SetPayoutTableViewModel(PayoutTablesViewModel viewModel)
		{
			payoutTableControl.SetDataContext(viewModel);
		}

		public string SeriesName
		{
			get { return seriesNameEdit.Text; }
			set { seriesNameEdit.Text = value; }
		}

		public PocketWallet PocketWallet
		{
			get
			{
				// A null EditValue gives null; a value of any other type makes the cast throw.
				return (PocketWallet)walletComboBoxEdit.EditValue;
			}
			set
			{
				walletComboBoxEdit.EditValue = value;
			}
		}

		/// <summary>
		/// Matches a node whose data record compares equal to item with ==. If no node matches, it
		/// throws TorsatraException instead of returning null.
		/// </summary>
		private TreeListNode FindNode(TournamentSeriesLinkNodeItem item)
		{
			var node = treeList.FindNode(n => GetValue(n) == item);
			if (node == null)
			{
				throw new TorsatraException("Cant find node for tournamentSetting: " + item.CurrentTournamentSetting.Name);
			}
			return node;
		}

		/// <summary>
		/// The getter returns null when nothing is focused. The setter goes through FindNode, so
		/// setting an item that is not in the tree throws.
		/// </summary>
		public TournamentSeriesLinkNodeItem SelectedNodeItem
		{
			get
			{
				if (treeList.FocusedNode == null)
				{
					return null;
				}
				return GetValue(treeList.FocusedNode);
			}
			set
			{
				treeList.FocusedNode = FindNode(value);
			}
		}

		/// <summary>
		/// Returns null when nothing is selected; the combo then shows its "None" null text.
		/// </summary>
		private static BLBaseTournamentSetting GetSelectedTournamentSetting(ComboBoxEdit comboBoxEdit)
		{
			var selectedTournamentDescription = (SatelliteTournamentDescription)comboBoxEdit.SelectedItem;

			return selectedTournamentDescription == null
				? null
				: selectedTournamentDescription.TournamentSetting;
		}

		/// <summary>
		/// SingleOrDefault clears the selection when no item wraps the setting. It throws if two
		/// items wrap the same setting.
		/// </summary>
		private static void SelectTournamentSetting(BLBaseTournamentSetting tournamentSettings, ComboBoxEdit comboBoxEdit)
		{
			comboBoxEdit.SelectedItem = comboBoxEdit.Properties.Items
				.Cast<SatelliteTournamentDescription>()
				.SingleOrDefault(item => item.TournamentSetting == tournamentSettings);
		}

		public BLBaseTournamentSetting UpTournamentSetting
		{
			get { return GetSelectedTournamentSetting(ticketUpComboBoxEdit); }
			set { SelectTournamentSetting(value, ticketUpComboBoxEdit); }
		}

		public BLBaseTournamentSetting DownTournamentSetting
		{
			get { return GetSelectedTournamentSetting(ticketDownComboBoxEdit); }
			set { SelectTournamentSetting(value, ticketDownComboBoxEdit); }
		}


		public void SetTournamentSettingUserInfo(string text)
		{
			warningMemo.Text = text;
		}

		public bool EnableSeries
		{
			get
			{
				return enableSeriesEdit.Checked;
			}
		}

        /// <summary>
        /// MinimumSize locks the form to its designed size. FocusedNodeChanged is hooked only here,
        /// so focus changes made before loading never reach the presenter.
        /// </summary>
        private void TournamentSatelliteSeriesForm_Load(object sender, EventArgs e)
		{
			MinimumSize = new Size(Width, Height);
			treeList.FocusedNodeChanged += treeList_FocusedNodeChanged;
			presenter.Load();
		}

		/// <summary>
		/// Invoke runs presenter.OnLoad on the UI thread and blocks the calling thread until it
		/// finishes. The window handle must already exist.
		/// </summary>
		public void OnLoad()
		{
			Invoke(new MethodInvoker(() => presenter.OnLoad()));
		}

		private void seriesNameEdit_EditValueChanged(object sender, EventArgs e)
		{
			presenter.EnableSave();
		}

		/// <summary>
		/// The first assignment, from null, is always allowed. After that, a change is cancelled if
		/// the new value is null or the presenter refuses the wallet. A non-PocketWallet value
		/// reaches the presenter as null.
		/// </summary>
		private void walletComboBoxEdit_EditValueChanging(object sender, ChangingEventArgs e)
		{
			if (e.OldValue == null)
				return;

			var newPocketWallet = e.NewValue as PocketWallet;
			e.Cancel = e.NewValue == null || !presenter.CanChangeTournamentSettingsWallet(newPocketWallet);
		}

		private void walletComboBoxEdit_EditValueChanged(object sender, EventArgs e)
		{
			presenter.SelectedWalletChanged();
		}

		private TournamentSeriesLinkNodeItem GetValue(TreeListNode node)
		{
			return (TournamentSeriesLinkNodeItem)treeList.GetDataRecordByNode(node);
		}

		private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			presenter.OnSelectedTournamentChanged();
		}

		/// <summary>
		/// Throws through FindNode if the item is not in the tree. Otherwise it re-reads the node
		/// and repaints the whole tree.
		/// </summary>
		public void UpdateTournamentNodeItem(TournamentSeriesLinkNodeItem item)
		{
			var node = FindNode(item);
			treeList.RefreshNode(node);
			treeList.Refresh(true);
		}

		/// <summary>
		/// The presenter supplies the node text, and the column's editor renders it as HTML.
		/// </summary>
		private void treeList_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
		{
			var item = GetValue(e.Node);
			e.Value = presenter.GetNodeDisplayValue(item);
		}

		/// <summary>
		/// Tooltips are given only for cells of the tree. The cell info object identifies the cell,
		/// so the tooltip changes when the pointer moves to another cell.
		/// </summary>
		private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			if (e.SelectedControl != treeList)
			{
				return;
			}
			var hitInfo = treeList.CalcHitInfo(e.ControlMousePosition);

			if (hitInfo.HitInfoType != HitInfoType.Cell)
			{
				return;
			}

			var tournamentSeriesLinkNodeItem = GetValue(hitInfo.Node);
			if (tournamentSeriesLinkNodeItem == null)
			{
				return;
			}
			var toolTipCellInfo = new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, tournamentSeriesLinkNodeItem);
			e.Info = new ToolTipControlInfo(toolTipCellInfo, presenter.GetTournamentLinkTooltip(tournamentSeriesLinkNodeItem));
		}

		/// <summary>
		/// After a drop, the presenter reads the node's new position and sets its up tournament
		/// from it.
		/// </summary>
		private void treeList_AfterDragNode(object sender, NodeEventArgs e)
		{
			var tournamentSeriesLinkNodeItem = GetValue(e.Node);
			presenter.SetUpTournament(tournamentSeriesLinkNodeItem);
		}

		/// <summary>
		/// Dragging is refused when there is no node or the Ticket Up panel is hidden. Otherwise
		/// the presenter's editability rule for the node's setting decides.
		/// </summary>
		private void treeList_BeforeDragNode(object sender, BeforeDragNodeEventArgs e)
		{
			if (e.Node == null || !ticketUpPanel.Visible)
			{
				e.CanDrag = false;
				return;
			}
            var currentTournamentSetting = GetValue(e.Node);
			e.CanDrag = TournamentSatelliteSeriesPresenter.IsTournamentEditable(currentTournamentSetting.CurrentTournamentSetting);
		}

        private void createTournamentButton_Click(object sender, EventArgs e)
		{
			presenter.CreateTournament();
		}

        private void createLiveTournamentButton_Click(object sender, EventArgs e)
		{
			presenter.CreateLiveTournament();
		}

		private void createSitNGoButton_Click(object sender, EventArgs e)
		{
			presenter.CreateSitNGo();
		}

		/// <summary>
		/// Returns every non-deleted setting except the focused node and its subtree, because
		/// recursion stops at the focused node. For a tree A→B→C, focusing B gives [A] and focusing
		/// C gives [A, B].
		/// </summary>
		public IReadOnlyList<BLBaseTournamentSetting> GetTicketUpTournamentSettings()
		{
			var result = new List<BLBaseTournamentSetting>();
			UpdateUpToList(result, treeList.Nodes);
			return result;
		}

		public void AddTicketUpItems(List<SatelliteTournamentDescription> items)
		{
			ticketUpComboBoxEdit.Properties.Items.Clear();
			ticketUpComboBoxEdit.Properties.Items.AddRange(items);
		}

		/// <summary>
		/// Excludes the focused node and all its ancestors. For A→B→C with B focused, the path is
		/// {B, A} and the result is [C]. With nothing focused, the path is empty and every
		/// non-deleted node is returned.
		/// </summary>
		public IReadOnlyList<BLBaseTournamentSetting> GetTicketDownTournamentSettings()
		{
			ICollection<TreeListNode> parentNodesOfFocusedNode = GetParentNodesOfFocusedNode();
			var result = new List<BLBaseTournamentSetting>();
			UpdateDownToList(result, treeList.Nodes, parentNodesOfFocusedNode);
			return result;
		}

		public void AddTicketDownItems(List<SatelliteTournamentDescription> items)
		{
			ticketDownComboBoxEdit.Properties.Items.Clear();
			ticketDownComboBoxEdit.Properties.Items.AddRange(items);
		}

		private void editButton_Click(object sender, EventArgs e)
		{
			presenter.EditTournament();
		}

		private void deleteTournamentButton_Click(object sender, EventArgs e)
		{
			presenter.DeleteSelectedTournamentLink();
		}

		public void ShowTicketPanels(bool showTicketUp, bool showTicketOneself, bool showTicketDown)
		{
			ticketUpPanel.Visible = showTicketUp;
			ticketOneselfPanel.Visible = showTicketOneself;
			ticketDownPanel.Visible = showTicketDown;
		}

		public void SetPayoutTableVisible(bool visibility)
		{
			// The warning text is shown and hidden together with the payout table row.
			warningMemo.Visible = payoutTablePanel.Visible = visibility;
		}

		/// <summary>
		/// Deleted nodes and the focused node are skipped together with their whole subtrees, so
		/// none of their descendants are offered.
		/// </summary>
		private void UpdateUpToList(ICollection<BLBaseTournamentSetting> settings, TreeListNodes nodes)
		{
			foreach (TreeListNode node in nodes)
			{
				if (node != treeList.FocusedNode)
				{
					var tournamentSeriesLinkNodeItem = GetValue(node);
					if (!tournamentSeriesLinkNodeItem.IsDeleted)
					{
						settings.Add(tournamentSeriesLinkNodeItem.TournamentSeriesLink.CurrentTournamentSetting);
						if (node.Nodes.Count > 0)
						{
							UpdateUpToList(settings, node.Nodes);
						}
					}
				}
			}
		}

		private void ticketUpComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			presenter.SetTicketUpTournamentSetting();
		}

		public void SetOneSelfTournament(Money value, IFormatProvider formatProvider)
		{
			oneselfLabel.Text = value.ToString(formatProvider);
		}

		/// <summary>
		/// Collects the focused node and then each parent up to a root; the list is empty when
		/// nothing is focused.
		/// </summary>
		private ICollection<TreeListNode> GetParentNodesOfFocusedNode()
		{
			ICollection<TreeListNode> parentNodes = new List<TreeListNode>();
			var node = treeList.FocusedNode;
			while (node != null)
			{
				parentNodes.Add(node);
				node = node.ParentNode;
			}
			return parentNodes;
		}

		/// <summary>
		/// Unlike UpdateUpToList, this recursion runs for every node, so children of deleted or
		/// excluded nodes are still offered.
		/// </summary>
		private void UpdateDownToList(ICollection<BLBaseTournamentSetting> list, TreeListNodes nodes, ICollection<TreeListNode> parentNodesList)
		{
			foreach (TreeListNode node in nodes)
			{
				if (!parentNodesList.Contains(node))
				{
					var tournamentSeriesLinkNodeItem = GetValue(node);
					if (!tournamentSeriesLinkNodeItem.IsDeleted)
					{
						list.Add(tournamentSeriesLinkNodeItem.TournamentSeriesLink.CurrentTournamentSetting);
					}
				}
				if (node.Nodes.Count > 0)
				{
					UpdateDownToList(list, node.Nodes, parentNodesList);
				}
			}
		}

		private void ticketDownComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			presenter.SetTicketDownTournamentSetting();
		}

		private void enableSeriesEdit_CheckedChanged(object sender, EventArgs e)
		{
			// Builds a new Font on each toggle: bold when checked, regular otherwise.
			enableSeriesEdit.Properties.Appearance.Font = new Font(enableSeriesEdit.Properties.Appearance.Font, enableSeriesEdit.Checked ? FontStyle.Bold : FontStyle.Regular);
		}
    
		private void saveButton_Click(object sender, EventArgs e)
		{
            presenter.Save();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			presenter.Close();
		}

		public void ShowLiveTournamentSetting(bool show)
		{
			addLiveTournamentButton.Visible = show;
			createLiveTournamentButton.Visible = show;
		}

		public void EnableLiveTournamentSetting(bool enabled)
		{
			addLiveTournamentButton.Enabled = enabled;
			createLiveTournamentButton.Enabled = enabled;
		}

		public void AddWallets(IReadOnlyDictionary<string, IReadOnlyList<PocketWallet>> pocketWalletCategories)
		{
			walletComboBoxEdit.AddItems(pocketWalletCategories);
		}

		public void SetWalletReadonly(bool isReadonly)
		{
			walletComboBoxEdit.Properties.ReadOnly = isReadonly;
		}

		/// <summary>
		/// Exactly one of the two info groups is visible; the empty group holds the create buttons.
		/// </summary>
		public void ShowTournamentSettingInfo(bool visible)
		{
			tournamentInfoGroupControl.Visible = visible;
			emptyTournamentInfoGroupControl.Visible = !visible;
		}

		/// <summary>
		/// Hides both groups, unlike ShowTournamentSettingInfo, which always leaves one of them
		/// visible.
		/// </summary>
		public void HideTournamentSettingInfo()
		{
			tournamentInfoGroupControl.Visible = false;
			emptyTournamentInfoGroupControl.Visible = false;
		}

		public void EnablePayoutTableSelection(bool enabled)
		{
			// The tree is disabled together with the info table, so the focused link cannot change
			// while that table is disabled.
			infoTableLayoutPanel.Enabled = enabled;
			treeList.Enabled = enabled;
		}

		public void Enable(bool enable)
		{
			seriesGroupControl.Enabled = enable;
			emptyTournamentInfoGroupControl.Enabled = enable;
		}

		public void SetNodes(ICollection<TournamentSeriesLinkNodeItem> nodeItems)
		{
			// The tree builds its hierarchy from the items' key and parent fields. ExpandAll is
			// needed because expand buttons and double-click expansion are turned off, so users
			// cannot open nodes themselves.
			treeList.DataSource = nodeItems;
			treeList.ExpandAll();
		}

		public void UpdateNodes()
		{
			// Re-reads the bound collection after the presenter changes it, then re-expands for
			// the same reason as SetNodes.
			treeList.RefreshDataSource();
			treeList.ExpandAll();
		}

		public void EnableSave(bool enableSave)
		{
			saveButton.Enabled = enableSave;
		}

		public void SetBuyInDetails(string text)
		{
			buyInDetailsLabelControl.Text = text;
		}

		public void SetSchedule(string text)
		{
			scheduleLabelControl.Text = text;
		}

		public void ShowSchedule(bool show)
		{
			scheduleFlowLayoutPanel.Visible = show;
		}

		public void SetAdditionalInfo(string info)
		{
			additionalInfoLabel.Text = info;
		}

		public void SetTotalCost(string totalCost)
		{
			totalCostLabel.Text = totalCost;
		}

		public void SetTournamentSettingInfoGroupControl(string tournamentInfo)
		{
			tournamentInfoGroupControl.Text = tournamentInfo;
		}

		public void SetEditTournamentSettingText(string text)
		{
			editButton.Text = text;
		}

		public void SetDeleteTournamentEnabled(bool enabled)
		{
			deleteTournamentButton.Enabled = enabled;
		}

		public void SetEditTournamentSettingReadonly(bool editable)
		{
			// The flag is inverted, because the helper takes a read-only value.
			DevExpressControlHelper.SetReadonly(!editable, infoTableLayoutPanel);
		}

		public void RefreshFocusedNode()
		{
			treeList.RefreshNode(treeList.FocusedNode);
		}

		public void OnSave(bool isLoaded)
		{
			// Marshals the save result to the UI thread the same way OnLoad does.
			Invoke(new MethodInvoker(() => presenter.OnSave(isLoaded)));
		}

		public void SetTournamentSettingName(string name)
		{
			nameLabel.Text = name;
		}

		public void SetVisibleEnableSeries(bool isVisible)
		{
			enableSeriesEdit.Visible = isVisible;
		}
	}

}
