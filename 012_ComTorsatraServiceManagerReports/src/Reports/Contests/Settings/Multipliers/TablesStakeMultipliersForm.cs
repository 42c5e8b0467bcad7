/*
 * Edits stake-threshold ticket multipliers for each wallet, backed by a
 * PointsMultipliersViewModel. Choosing a wallet in the combo sets the view model's selected wallet
 * and rebinds the grid to that wallet's rows. Add and delete write values into the view model, run
 * its commands and refresh the grid. A wallet whose rows differ from the supplied defaults is
 * drawn bold, and this is rechecked after each add, delete, cell edit and wallet switch. Save
 * closes the form and then runs the view model's save command.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.WalletComparer;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers.View;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers
{
	internal class TablesStakeMultipliersForm : BaseForm
	{
		private readonly PointsMultipliersViewModel pointsMultipliersViewModel;
		/// <summary>
		/// Reference rows compared with each wallet's rows; when null, every wallet counts as
		/// non-default.
		/// </summary>
		private readonly IReadOnlyList<ThresholdMultiplier> defaultMultipliers;

		private IContainer components;
		private GroupControl groupControl;
		private SimpleButton cancelSimpleButton;
		private SimpleButton saveSimpleButton;
		private GridControl gridControl;
		private GridView gridView;
		private SimpleButton addRangeSimpleButton;
		private TextEdit ticketsMultiplierTextEdit;
		private TextEdit tablesHighStakeTextEdit;
		private LabelControl andHigherLabelControl;
		private LabelControl ticketsMultiplierLabelControl;
		private LabelControl tablesHighStakeLabelControl;
		private GridColumn highStakeGridColumn;
		private GridColumn multiplierGridColumn;
		private GridColumn deleteGridColumn;
		private RepositoryItemSpinEdit repositoryItemSpinEdit;
		private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit;
		private RepositoryItemTextEdit repositoryItemTextEdit;
		private DXValidationProvider dxValidationProvider;
		private ComboBoxEdit walletComboBoxEdit;
		private LabelControl currencyLabelControl;
		private FlowLayoutPanel flowLayoutPanel;
		private ToolTipController toolTipController;

		private TablesStakeMultipliersForm()
		{
			InitializeComponent();

			this.IncludeBarManager();
			toolTipController.ConfigureDefaultToolTip();

			// Columns bind by property name to the row objects in the view model's collection.
			highStakeGridColumn.FieldName = (nameof(ThresholdMultiplier.Threshold));
			multiplierGridColumn.FieldName = (nameof(ThresholdMultiplier.Multiplier));
			deleteGridColumn.FieldName = (nameof(ThresholdMultiplierViewModel.Delete));

			// Decimal with scale 2, so 0.01 is the smallest threshold the grid spinner accepts;
			// the maximum is 1,000,000,000.
			repositoryItemSpinEdit.MinValue = new decimal(1, 0, 0, false, 2);
			repositoryItemSpinEdit.MaxValue = (decimal)Math.Pow(10, 9);
		}

		public TablesStakeMultipliersForm(PointsMultipliersViewModel pointsMultipliersViewModel, IReadOnlyList<ThresholdMultiplier> defaultMultipliers) : this()
		{
			this.pointsMultipliersViewModel = pointsMultipliersViewModel;
			this.defaultMultipliers = defaultMultipliers;

			// Wallet ordering calls IsDefaultMultipliersSettings, which reads
			// pointsMultipliersViewModel, so the field assignment above must come first.
			var walletParametersComparer = new WalletComparer(pointsMultipliersViewModel.DefaultWalletId);
			ComboHelper.AddComboDictionaryItems
			(
				pointsMultipliersViewModel.Wallets
					.OrderBy(wallet => new WalletParameters(wallet.Key, wallet.Value, IsDefaultMultipliersSettings(wallet.Key, defaultMultipliers)), walletParametersComparer)
					.ToDictionary(id => id.Key, value => value.Value),
				walletComboBoxEdit
			);

			currencyLabelControl.Text = pointsMultipliersViewModel.CurrencyCaption;
			highStakeGridColumn.Caption = pointsMultipliersViewModel.ThresholdColumnCaption;
			tablesHighStakeLabelControl.Text = pointsMultipliersViewModel.ThresholdCaption;
			multiplierGridColumn.Caption = pointsMultipliersViewModel.MultiplierColumnCaption;

			if (!string.IsNullOrEmpty(pointsMultipliersViewModel.Description))
			{
				groupControl.Text = pointsMultipliersViewModel.Description;
			}

			if (!string.IsNullOrEmpty(pointsMultipliersViewModel.DescriptionTooltip))
			{
				// The info image is added only when tooltip text exists; the tooltip hit-test
				// reads this image's width.
				groupControl.CaptionImage = Properties.Resources.info;
			}

			var currencyMask = LocalValidityMasks.Currency;
			tablesHighStakeTextEdit.SetTextEditMask(currencyMask, true, true);
			repositoryItemSpinEdit.SetTextEditMask(currencyMask, false, false);

			var multipliersMask = pointsMultipliersViewModel.MultipliersMask;
			ticketsMultiplierTextEdit.SetTextEditMask(multipliersMask, true, true);
			repositoryItemTextEdit.SetTextEditMask(multipliersMask);

			// A threshold of 25 is shown as "25.00 and higher".
			highStakeGridColumn.SetNumericFormatString("{0:n2} and higher");

			dxValidationProvider.SetValidationRule(tablesHighStakeTextEdit, new PositiveValidationRule());

			// When zero multipliers are allowed, the field only has to be filled in; otherwise it
			// must be positive.
			ValidationRule ticketsMultiplierValidationRule = !pointsMultipliersViewModel.EnableZeroMultiplier
				? new PositiveValidationRule()
				: new RequiredValidationRule();

			dxValidationProvider.SetValidationRule(ticketsMultiplierTextEdit, ticketsMultiplierValidationRule);
		}

		private ObservableCollection<ThresholdMultiplierViewModel> Multipliers => pointsMultipliersViewModel.ThresholdMultiplierViewModels;

		private BLBaseGUID SelectedWallet => walletComboBoxEdit.GetSelectedKey<BLBaseGUID>();
		/// <summary>
		/// Convert.ToDecimal accepts whatever numeric type the masked editor stores; an empty
		/// editor gives null.
		/// </summary>
		private decimal? TicketsMultiplier
		{
			get
			{
				var editValue = ticketsMultiplierTextEdit.EditValue;
				return editValue != null
					? (decimal?)Convert.ToDecimal(editValue)
					: null;
			}
			set { ticketsMultiplierTextEdit.EditValue = value; }
		}

		private decimal? TablesHighStake
		{
			// A direct cast, so EditValue is expected to be a decimal or null.
			get => (decimal?)tablesHighStakeTextEdit.EditValue;
			set { tablesHighStakeTextEdit.EditValue = value; }
		}

		private void TablesStakeMultipliersForm_Load(object sender, EventArgs e)
		{
			Text = pointsMultipliersViewModel.Caption;
			// The size at load becomes the minimum, so the form can grow but not shrink.
			MinimumSize = new Size(this.Width, this.Height);
		}

		/// <summary>
		/// Compares rows position by position, so order counts: defaults [(100,2),(500,3)] against
		/// rows [(100,2),(500,4)] return false at index 1, and lists of different length are never
		/// equal.
		/// </summary>
		private bool IsDefaultMultipliersSettings(BLBaseGUID walletId, IReadOnlyList<ThresholdMultiplier> defaultMultipliers)
		{
			var multiplierViewModels = pointsMultipliersViewModel.ThresholdMultiplierViewModelsByWallet[walletId];
			if (defaultMultipliers == null)
			{
				return false;
			}
			if (multiplierViewModels.Count != defaultMultipliers.Count)
			{
				return false;
			}
			for (int i = 0; i < defaultMultipliers.Count; i++)
			{
				if (multiplierViewModels[i].Multiplier != defaultMultipliers[i].Multiplier ||
				    multiplierViewModels[i].Threshold != defaultMultipliers[i].Threshold)
				{
					return false;
				}
			}
			return true;
		}
		#region UI Events
		private void cancelSimpleButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The form closes before the save command runs.
		/// </summary>
		private void saveSimpleButton_Click(object sender, EventArgs e)
		{
			Close();
			pointsMultipliersViewModel.SaveCommand.Execute(null);
		}

		private void addRangeSimpleButton_Click(object sender, EventArgs e)
		{
			// A failed validation leaves both editors as they are and adds nothing.
			if (!dxValidationProvider.Validate())
			{
				return;
			}

			pointsMultipliersViewModel.Threshold = TablesHighStake;
			pointsMultipliersViewModel.Multiplier = TicketsMultiplier;
			pointsMultipliersViewModel.AddThresholdMultiplierCommand.Execute(null);
			gridControl.RefreshDataSource();
			HighlightSelectedWallet();

			// Reads back whatever the add command left in the view model, so the inputs show its
			// state after the add.
			TablesHighStake = pointsMultipliersViewModel.Threshold;
			TicketsMultiplier = pointsMultipliersViewModel.Multiplier;
		}

		/// <summary>
		/// SingleClick on the hyperlink editor makes one click delete the focused row, which is
		/// passed to the delete command as a one-item selection.
		/// </summary>
		private void repositoryItemHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
		{
			var thresholdMultiplierViewModel = (ThresholdMultiplierViewModel)gridView.GetFocusedRow();
			pointsMultipliersViewModel.SelectedThresholdMultiplierViewModels = new List<ThresholdMultiplierViewModel> { thresholdMultiplierViewModel };
			pointsMultipliersViewModel.DeleteThresholdMultiplierCommand.Execute(null);
			gridControl.RefreshDataSource();
			HighlightSelectedWallet();
		}

		/// <summary>
		/// Only row handle 0 is changed. With the ascending threshold sort, this is the
		/// lowest-threshold row: its delete cell is blank and its threshold is read-only with an f2
		/// mask.
		/// </summary>
		private void gridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
		{
			if (e.RowHandle == -1 || e.RowHandle > 0)
			{
				return;
			}

			if (e.Column == deleteGridColumn)
			{
				e.RepositoryItem = new RepositoryItem();
				return;
			}
			if (e.Column == highStakeGridColumn)
			{
				var repositoryItemTextEdit = new RepositoryItemTextEdit
				{
					Mask = { MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric, EditMask = "f2"},
					ReadOnly = true
				};

				e.RepositoryItem = repositoryItemTextEdit;
			}
		}

		private void walletComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Setting the wallet first makes Multipliers return that wallet's collection before
			// the grid is rebound.
			this.pointsMultipliersViewModel.SelectedWallet = SelectedWallet;
			gridControl.DataSource = Multipliers;
			HighlightSelectedWallet();
		}

		private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			var tooltip = this.pointsMultipliersViewModel.DescriptionTooltip;
			if (e.SelectedControl != groupControl || string.IsNullOrEmpty(tooltip))
			{
				return;
			}

			// Hit box is a square one pixel wider than the caption image, centred between the
			// text's top and bottom lines, starting 3 px right of the text. For example, width 15,
			// top 4 and bottom 20 give size 16, y = (20 + 4 - 16) / 2 = 4.
			int size = this.groupControl.CaptionImage.Width + 1;
			int y = (groupControl.GetTextBottomLine() + groupControl.GetTextTopLine() - size) / 2;
			int x = groupControl.GetTextRightLine() + 3;
			Rectangle bounds = new Rectangle(x, y, size, size);
			if (bounds.Contains(e.ControlMousePosition))
			{
				e.Info = new ToolTipControlInfo(groupControl, tooltip);
			}
		}

		/// <summary>
		/// Applies the same default check as the dropdown items, so the edit box matches its list
		/// entry.
		/// </summary>
		private void HighlightSelectedWallet()
		{
			walletComboBoxEdit.Properties.Appearance.FontStyleDelta =
				IsDefaultMultipliersSettings(this.SelectedWallet, defaultMultipliers)
					? FontStyle.Regular
					: FontStyle.Bold;
		}

		/// <summary>
		/// In-grid edits can make the wallet match or stop matching the defaults.
		/// </summary>
		private void gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			HighlightSelectedWallet();
		}

		/// <summary>
		/// Runs for each dropdown item, so every wallet shows its own default state, not just the
		/// selected one.
		/// </summary>
		private void walletComboBoxEdit_DrawItem(object sender, ListBoxDrawItemEventArgs e)
		{
			var drawnId = ComboHelper.GetKey<BLBaseGUID>(e.Item);
			e.Appearance.FontStyleDelta =
				IsDefaultMultipliersSettings(drawnId, this.defaultMultipliers)
					? FontStyle.Regular
					: FontStyle.Bold;
		}

		/// <summary>
		/// Enter commits the open cell editor and the row to the data source; Handled keeps the
		/// grid from processing the key further.
		/// </summary>
		private void OnGridViewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
			{
				return;
			}

			gridView.CloseEditor();
			gridView.UpdateCurrentRow();

			e.Handled = true;
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Captions and label texts set here are replaced by view-model values in the public
		/// constructor; event handlers are attached here, inside the BeginInit/EndInit batch.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			groupControl = new GroupControl();
			flowLayoutPanel = new FlowLayoutPanel();
			currencyLabelControl = new LabelControl();
			walletComboBoxEdit = new ComboBoxEdit();
			addRangeSimpleButton = new SimpleButton();
			ticketsMultiplierTextEdit = new TextEdit();
			tablesHighStakeTextEdit = new TextEdit();
			andHigherLabelControl = new LabelControl();
			ticketsMultiplierLabelControl = new LabelControl();
			tablesHighStakeLabelControl = new LabelControl();
			gridControl = new GridControl();
			gridView = new GridView();
			highStakeGridColumn = new GridColumn();
			repositoryItemSpinEdit = new RepositoryItemSpinEdit();
			multiplierGridColumn = new GridColumn();
			repositoryItemTextEdit = new RepositoryItemTextEdit();
			deleteGridColumn = new GridColumn();
			repositoryItemHyperLinkEdit = new RepositoryItemHyperLinkEdit();
			toolTipController = new ToolTipController(components);
			cancelSimpleButton = new SimpleButton();
			saveSimpleButton = new SimpleButton();
			dxValidationProvider = new DXValidationProvider(components);
			((ISupportInitialize)groupControl).BeginInit();
			groupControl.SuspendLayout();
			flowLayoutPanel.SuspendLayout();
			((ISupportInitialize)walletComboBoxEdit.Properties).BeginInit();
			((ISupportInitialize)ticketsMultiplierTextEdit.Properties).BeginInit();
			((ISupportInitialize)tablesHighStakeTextEdit.Properties).BeginInit();
			((ISupportInitialize)gridControl).BeginInit();
			((ISupportInitialize)gridView).BeginInit();
			((ISupportInitialize)repositoryItemSpinEdit).BeginInit();
			((ISupportInitialize)repositoryItemTextEdit).BeginInit();
			((ISupportInitialize)repositoryItemHyperLinkEdit).BeginInit();
			((ISupportInitialize)dxValidationProvider).BeginInit();
			SuspendLayout();
			// groupControl
			groupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			groupControl.CaptionImageOptions.Location = GroupElementLocation.AfterText;
			groupControl.Controls.Add(flowLayoutPanel);
			groupControl.Controls.Add(addRangeSimpleButton);
			groupControl.Controls.Add(ticketsMultiplierTextEdit);
			groupControl.Controls.Add(tablesHighStakeTextEdit);
			groupControl.Controls.Add(andHigherLabelControl);
			groupControl.Controls.Add(ticketsMultiplierLabelControl);
			groupControl.Controls.Add(tablesHighStakeLabelControl);
			groupControl.Controls.Add(gridControl);
			groupControl.Location = new Point(12, 12);
			groupControl.Name = "groupControl";
			groupControl.Size = new Size(346, 329);
			groupControl.TabIndex = 0;
			groupControl.Text = "Earned tickets will be multiplied according table stake";
			groupControl.ToolTipController = toolTipController;
			// flowLayoutPanel
			flowLayoutPanel.Controls.Add(currencyLabelControl);
			flowLayoutPanel.Controls.Add(walletComboBoxEdit);
			flowLayoutPanel.Location = new Point(9, 23);
			flowLayoutPanel.Name = "flowLayoutPanel";
			flowLayoutPanel.Size = new Size(326, 26);
			flowLayoutPanel.TabIndex = 9;
			// currencyLabelControl
			currencyLabelControl.Anchor = AnchorStyles.Left;
			currencyLabelControl.Location = new Point(3, 6);
			currencyLabelControl.Name = "currencyLabelControl";
			currencyLabelControl.Size = new Size(76, 13);
			currencyLabelControl.TabIndex = 7;
			currencyLabelControl.Text = "Tables currency";
			// walletComboBoxEdit
			walletComboBoxEdit.Anchor = AnchorStyles.Left;
			walletComboBoxEdit.Location = new Point(85, 3);
			walletComboBoxEdit.Name = "walletComboBoxEdit";
			walletComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			walletComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			walletComboBoxEdit.Size = new Size(100, 20);
			walletComboBoxEdit.TabIndex = 8;
			walletComboBoxEdit.SelectedIndexChanged += walletComboBoxEdit_SelectedIndexChanged;
			walletComboBoxEdit.DrawItem += walletComboBoxEdit_DrawItem;
			// addRangeSimpleButton
			addRangeSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			addRangeSimpleButton.Location = new Point(260, 288);
			addRangeSimpleButton.Name = "addRangeSimpleButton";
			addRangeSimpleButton.Size = new Size(75, 23);
			addRangeSimpleButton.TabIndex = 6;
			addRangeSimpleButton.Text = "Add range";
			addRangeSimpleButton.Click += addRangeSimpleButton_Click;
			// ticketsMultiplierTextEdit
			ticketsMultiplierTextEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			ticketsMultiplierTextEdit.Location = new Point(110, 300);
			ticketsMultiplierTextEdit.Name = "ticketsMultiplierTextEdit";
			ticketsMultiplierTextEdit.Properties.Appearance.Options.UseTextOptions = true;
			ticketsMultiplierTextEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			ticketsMultiplierTextEdit.Size = new Size(92, 20);
			ticketsMultiplierTextEdit.TabIndex = 5;
			// tablesHighStakeTextEdit
			tablesHighStakeTextEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			tablesHighStakeTextEdit.Location = new Point(110, 273);
			tablesHighStakeTextEdit.Name = "tablesHighStakeTextEdit";
			tablesHighStakeTextEdit.Properties.Appearance.Options.UseTextOptions = true;
			tablesHighStakeTextEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			tablesHighStakeTextEdit.Size = new Size(92, 20);
			tablesHighStakeTextEdit.TabIndex = 2;
			// andHigherLabelControl
			andHigherLabelControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			andHigherLabelControl.Location = new Point(208, 276);
			andHigherLabelControl.Name = "andHigherLabelControl";
			andHigherLabelControl.Size = new Size(51, 13);
			andHigherLabelControl.TabIndex = 3;
			andHigherLabelControl.Text = "and higher";
			// ticketsMultiplierLabelControl
			ticketsMultiplierLabelControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			ticketsMultiplierLabelControl.Location = new Point(9, 303);
			ticketsMultiplierLabelControl.Name = "ticketsMultiplierLabelControl";
			ticketsMultiplierLabelControl.Size = new Size(46, 13);
			ticketsMultiplierLabelControl.TabIndex = 4;
			ticketsMultiplierLabelControl.Text = "Multiplier:";
			// tablesHighStakeLabelControl
			tablesHighStakeLabelControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			tablesHighStakeLabelControl.Appearance.Options.UseTextOptions = true;
			tablesHighStakeLabelControl.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			tablesHighStakeLabelControl.Location = new Point(9, 276);
			tablesHighStakeLabelControl.Name = "tablesHighStakeLabelControl";
			tablesHighStakeLabelControl.Size = new Size(87, 13);
			tablesHighStakeLabelControl.TabIndex = 1;
			tablesHighStakeLabelControl.Text = "Tables high stake:";
			// gridControl
			gridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			gridControl.Cursor = Cursors.Default;
			gridControl.Location = new Point(2, 50);
			gridControl.MainView = gridView;
			gridControl.Name = "gridControl";
			gridControl.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemSpinEdit, repositoryItemHyperLinkEdit, repositoryItemTextEdit });
			gridControl.Size = new Size(342, 217);
			gridControl.TabIndex = 0;
			gridControl.ViewCollection.AddRange(new BaseView[] { gridView });
			// gridView
			gridView.Appearance.FocusedRow.BackColor = Color.FromArgb(214, 220, 227);
			gridView.Appearance.FocusedRow.ForeColor = Color.Black;
			gridView.Appearance.FocusedRow.Options.UseBackColor = true;
			gridView.Appearance.FocusedRow.Options.UseForeColor = true;
			gridView.Appearance.HideSelectionRow.BackColor = Color.FromArgb(214, 220, 227);
			gridView.Appearance.HideSelectionRow.ForeColor = Color.Black;
			gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
			gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
			gridView.Appearance.SelectedRow.BackColor = Color.FromArgb(214, 220, 227);
			gridView.Appearance.SelectedRow.ForeColor = Color.Black;
			gridView.Appearance.SelectedRow.Options.UseBackColor = true;
			gridView.Appearance.SelectedRow.Options.UseForeColor = true;
			gridView.Columns.AddRange(new GridColumn[] { highStakeGridColumn, multiplierGridColumn, deleteGridColumn });
			gridView.GridControl = gridControl;
			gridView.Name = "gridView";
			gridView.OptionsCustomization.AllowColumnMoving = false;
			gridView.OptionsCustomization.AllowFilter = false;
			gridView.OptionsCustomization.AllowGroup = false;
			gridView.OptionsCustomization.AllowQuickHideColumns = false;
			gridView.OptionsCustomization.AllowSort = false;
			gridView.OptionsMenu.EnableColumnMenu = false;
			gridView.KeyDown += OnGridViewKeyDown;
			gridView.OptionsMenu.EnableGroupPanelMenu = false;
			gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			gridView.OptionsView.ShowGroupPanel = false;
			gridView.OptionsView.ShowIndicator = false;
			gridView.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(highStakeGridColumn, ColumnSortOrder.Ascending) });
			gridView.CustomRowCellEdit += gridView_CustomRowCellEdit;
			gridView.CellValueChanged += gridView_CellValueChanged;
			// highStakeGridColumn
			highStakeGridColumn.AppearanceHeader.Options.UseTextOptions = true;
			highStakeGridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			highStakeGridColumn.Caption = "Tables high stake";
			highStakeGridColumn.ColumnEdit = repositoryItemSpinEdit;
			highStakeGridColumn.Name = "highStakeGridColumn";
			highStakeGridColumn.Visible = true;
			highStakeGridColumn.VisibleIndex = 0;
			highStakeGridColumn.Width = 168;
			// repositoryItemSpinEdit
			repositoryItemSpinEdit.AutoHeight = false;
			repositoryItemSpinEdit.Buttons.AddRange(new EditorButton[] { new EditorButton() });
			repositoryItemSpinEdit.Name = "repositoryItemSpinEdit";
			// multiplierGridColumn
			multiplierGridColumn.AppearanceHeader.Options.UseTextOptions = true;
			multiplierGridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			multiplierGridColumn.Caption = "Tickets multiplier";
			multiplierGridColumn.ColumnEdit = repositoryItemTextEdit;
			multiplierGridColumn.Name = "multiplierGridColumn";
			multiplierGridColumn.Visible = true;
			multiplierGridColumn.VisibleIndex = 1;
			multiplierGridColumn.Width = 121;
			// repositoryItemTextEdit
			repositoryItemTextEdit.AutoHeight = false;
			repositoryItemTextEdit.Name = "repositoryItemTextEdit";
			// deleteGridColumn
			deleteGridColumn.AppearanceHeader.Options.UseTextOptions = true;
			deleteGridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			deleteGridColumn.Caption = "Delete";
			deleteGridColumn.ColumnEdit = repositoryItemHyperLinkEdit;
			deleteGridColumn.Name = "deleteGridColumn";
			deleteGridColumn.OptionsColumn.ShowCaption = false;
			deleteGridColumn.Visible = true;
			deleteGridColumn.VisibleIndex = 2;
			deleteGridColumn.Width = 51;
			// repositoryItemHyperLinkEdit
			repositoryItemHyperLinkEdit.AutoHeight = false;
			repositoryItemHyperLinkEdit.Name = "repositoryItemHyperLinkEdit";
			repositoryItemHyperLinkEdit.SingleClick = true;
			repositoryItemHyperLinkEdit.OpenLink += repositoryItemHyperLinkEdit_OpenLink;
			// toolTipController
			toolTipController.GetActiveObjectInfo += toolTipController_GetActiveObjectInfo;
			// cancelSimpleButton
			cancelSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelSimpleButton.Location = new Point(283, 353);
			cancelSimpleButton.Name = "cancelSimpleButton";
			cancelSimpleButton.Size = new Size(75, 23);
			cancelSimpleButton.TabIndex = 2;
			cancelSimpleButton.Text = "Cancel";
			cancelSimpleButton.Click += cancelSimpleButton_Click;
			// saveSimpleButton
			saveSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			saveSimpleButton.Location = new Point(202, 353);
			saveSimpleButton.Name = "saveSimpleButton";
			saveSimpleButton.Size = new Size(75, 23);
			saveSimpleButton.TabIndex = 1;
			saveSimpleButton.Text = "Save";
			saveSimpleButton.Click += saveSimpleButton_Click;
			// dxValidationProvider
			dxValidationProvider.ValidateHiddenControls = false;
			// TablesStakeMultipliersForm
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(370, 388);
			Controls.Add(saveSimpleButton);
			Controls.Add(cancelSimpleButton);
			Controls.Add(groupControl);
			IconOptions.ShowIcon = false;
			MaximizeBox = false;
			Name = "TablesStakeMultipliersForm";
			SizeGripStyle = SizeGripStyle.Show;
			Text = "Edit tickets multipliers";
			Load += TablesStakeMultipliersForm_Load;
			((ISupportInitialize)groupControl).EndInit();
			groupControl.ResumeLayout(false);
			groupControl.PerformLayout();
			flowLayoutPanel.ResumeLayout(false);
			flowLayoutPanel.PerformLayout();
			((ISupportInitialize)walletComboBoxEdit.Properties).EndInit();
			((ISupportInitialize)ticketsMultiplierTextEdit.Properties).EndInit();
			((ISupportInitialize)tablesHighStakeTextEdit.Properties).EndInit();
			((ISupportInitialize)gridControl).EndInit();
			((ISupportInitialize)gridView).EndInit();
			((ISupportInitialize)repositoryItemSpinEdit).EndInit();
			((ISupportInitialize)repositoryItemTextEdit).EndInit();
			((ISupportInitialize)repositoryItemHyperLinkEdit).EndInit();
			((ISupportInitialize)dxValidationProvider).EndInit();
			ResumeLayout(false);
		}
	}
}
