/*
 * Shows a list of bonus settings as tiles in a DevExpress TileView that is bound to an in-memory
 * list of description rows, and lets the user add, edit, view and delete them. A BonusSettingsBean
 * passed to Init connects the control to its host. The bean raises load, clear, save and
 * type-filter requests into the control, and the control calls the bean's Add, Edit, View and
 * count delegates when the user acts. Every load, add, edit and delete ends in CheckChanges, which
 * compares the rows with the bean's initial and default settings and updates the bean's two flags.
 * Init must run before any user action, because the handlers dereference the bean.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.TableLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
	internal class BonusSettingsControl : BaseInvokeControl
	{
		private const string DELETE_BONUS_SETTING = "Do you want to delete the selected bonus setting?";

		/// <summary>
		/// This list is the grid's data source, and handlers index it by data-source row, so it
		/// must stay in the same order as the view's underlying data.
		/// </summary>
		private readonly IList<BonusSettingDescription> rows;

		private readonly DevExpress.Utils.ContextButton editButton;
		private readonly DevExpress.Utils.ContextButton deleteButton;

		private BonusSettingsBean bean;

		/// <summary>
		/// Null means no filter, so every row is shown and saved.
		/// </summary>
		private IReadOnlyList<BLBaseGUID> availableBonusTypes;

		/// <summary>
		/// Set only by SetReadOnly; tile clicks then open View instead of Edit.
		/// </summary>
		private bool isReadOnly;

		private IContainer components;
		private ImageCollection imageCollection;
		private ToolTipController toolTipController;
		private LabelControl noBonusesLabelControl;
		private GridControl gridControl;
		private TileView tileView;
		private TileViewColumn bonusColumn;
		private TileViewColumn lockedColumn;
		private SimpleButton addButton;
		private TableLayoutPanel tableLayoutPanel;


		public BonusSettingsControl()
		{
			// Must run first, because it creates every control used below.
			InitializeComponent();

			rows = new List<BonusSettingDescription>();
			gridControl.DataSource = rows;

			// Stays disabled until the bean reports a completed load in OnLoad.
			addButton.Enabled = false;

			ShowNoBonuses(false);

			DevExpressControlHelper.ConfigureDefaultToolTip(toolTipController);
			noBonusesLabelControl.Appearance.ForeColor = UserColors.getColorById(3);

			// These buttons are built here rather than in the designer, and their Ids are what
			// tileView_ContextButtonClick compares against.
			deleteButton = new DevExpress.Utils.ContextButton
			{
				Alignment = DevExpress.Utils.ContextItemAlignment.BottomNear,
				Padding = new Padding(2, 0, 0, 0)
			};
			deleteButton.ImageOptions.Image = Resources.panel_delete_red_10;
			tileView.ContextButtons.Add(deleteButton);
			editButton = new DevExpress.Utils.ContextButton
			{
				Alignment = DevExpress.Utils.ContextItemAlignment.BottomNear
			};
			editButton.ImageOptions.Image = Resources.uac_edit_blue;
			tileView.ContextButtons.Add(editButton);
		}


		public void SetDisableStatePainter(bool value)
		{
			gridControl.UseDisabledStatePainter = value;
		}


		public void SetAddButtonText(string text)
		{
			addButton.Text = text;
		}


		/// <summary>
		/// Delegate properties are assigned and so replace any earlier handler, but Clear, OnLoad
		/// and Save are subscribed with +=, so calling Init twice on one bean runs those handlers
		/// twice.
		/// </summary>
		public void Init(BonusSettingsBean bean)
		{
			this.bean = bean;

			bean.BonusSettingAdded = BonusSettingAdded;
			bean.BonusSettingEdited = BonusSettingEdited;
			bean.Clear += Clear;
			bean.OnLoad += OnLoad;
			bean.ShowAvailableSettings = ShowAvailableSettings;
			bean.Save += Save;
		}


		public void SetIsChangedForeground()
		{
			bonusColumn.AppearanceCell.ForeColor = ColorTranslator.FromHtml("#4D82B8");
		}


		/// <summary>
		/// Saves only rows whose bonus type passes the current filter. With rows of types A and B
		/// and an available list of just A, only A reaches the bean. Returns whether the bean holds
		/// any settings afterwards.
		/// </summary>
		public bool Save()
		{
			IReadOnlyList<BLBaseBonusSetting> settings =
				rows.Select(description => description.BonusSetting)
					.Where(setting => availableBonusTypes == null || availableBonusTypes.Contains(setting.BonusType)).ToList();
			bean.SetBonusSettings(settings);
			return bean.BonusSettings.Any();
		}


		/// <summary>
		/// A load reporting false is ignored. The work is marshalled to the UI thread, and the
		/// nested Invoke inside Clear then runs directly on that thread. The count callback fires
		/// only when settings exist.
		/// </summary>
		private void OnLoad(bool isLoaded)
		{
			if (!isLoaded)
			{
				return;
			}

			Invoke((MethodInvoker) delegate
			{ 
				Clear();

				addButton.Enabled = true;
				if (bean.BonusSettings != null && bean.BonusSettings.Any())
				{
					ShowNoBonuses(false);
					foreach (BLBaseBonusSetting bonusSetting in bean.BonusSettings)
					{
						var row = new BonusSettingDescription(bonusSetting, bean.BonusSettingsData);
						rows.Add(row);
					}

					tileView.RefreshData();

					bean.BonusSettingsCountChanged?.Invoke(rows.Count);
				}
				else
				{
					ShowNoBonuses(true);
				}

				CheckChanges();
			});
		}


		private void ShowNoBonuses(bool visible)
		{
			noBonusesLabelControl.Visible = visible;
		}


		/// <summary>
		/// Wrapped in Invoke because the bean may raise Clear from another thread.
		/// </summary>
		private void Clear()
		{
			Invoke((MethodInvoker) delegate
			{
				rows.Clear();
				tileView.RefreshData();
			});
		}


		/// <summary>
		/// RefreshData reruns tileView_CustomRowFilter, so filtered-out rows stay in rows but are
		/// hidden.
		/// </summary>
		private void ShowAvailableSettings(IReadOnlyList<BLBaseGUID> availablePromoBonusTypes)
		{
			availableBonusTypes = availablePromoBonusTypes;

			tileView.RefreshData();
		}


		private void addButton_Click(object sender, EventArgs e)
		{
			bean.Add?.Invoke(this);
		}


		/// <summary>
		/// New settings are appended to the end, which affects the position-by-position comparison
		/// in CheckChanges.
		/// </summary>
		private void BonusSettingAdded(BLBaseBonusSetting bonusSetting)
		{
			var row = new BonusSettingDescription(bonusSetting, bean.BonusSettingsData);
			rows.Add(row);

			tileView.RefreshData();
			ShowNoBonuses(false);

			bean.BonusSettingsCountChanged?.Invoke(rows.Count);

			CheckChanges();
		}


		/// <summary>
		/// The label uses its custom colour only while the control is enabled, and the add button
		/// is hidden when it is disabled.
		/// </summary>
		private void BonusSettingsControl_EnabledChanged(object sender, EventArgs e)
		{
			noBonusesLabelControl.Appearance.Options.UseForeColor = Enabled;
			addButton.Visible = Enabled;
		}


		public void SetReadOnly()
		{
			isReadOnly = true;
			tileView.OptionsDragDrop.AllowDrag = false;
			addButton.Visible = false;
			tileView.ContextButtons.Clear();
		}


		/// <summary>
		/// Both ifs are checked; only the button whose Id matches acts.
		/// </summary>
		private void tileView_ContextButtonClick(object sender, ContextItemClickEventArgs e)
		{
			if (e.Item.Id == editButton.Id)
			{
				EditBonus((TileViewItem)e.DataItem);
			}
			if (e.Item.Id == deleteButton.Id)
			{
				DeleteBonus((TileViewItem)e.DataItem);
			}
		}


		private void EditBonus(TileViewItem tileViewItem)
		{
			// The row is focused before the bean is called because BonusSettingEdited later
			// locates the row to replace through the focused row.
			var description = (BonusSettingDescription) tileView.GetRow(tileViewItem.RowHandle);
			tileView.FocusedRowHandle = tileViewItem.RowHandle;
			if (isReadOnly)
			{
				bean.View?.Invoke(description.BonusSetting, this);
				return;
			}

			bean.Edit?.Invoke(description.BonusSetting, this);
		}


		private void BonusSettingEdited(BLBaseBonusSetting bonusSetting)
		{
			// This relies on the focus set in EditBonus still pointing at the edited row.
			int index = tileView.GetFocusedDataSourceRowIndex();
			rows[index] = new BonusSettingDescription(bonusSetting, bean.BonusSettingsData);
			tileView.RefreshRow(tileView.FocusedRowHandle);
			CheckChanges();
		}


		private void DeleteBonus(TileViewItem tileViewItem)
		{
			if (MessageHelper.ShowQuestionMessage(DELETE_BONUS_SETTING) == DialogResult.No)
			{
				return;
			}

			// Deleting through the view removes the item from the bound rows list as well.
			tileView.DeleteRow(tileViewItem.RowHandle);

			if (!rows.Any())
			{
				ShowNoBonuses(true);

				// Only the drop to zero is reported here, not every smaller count.
				bean.BonusSettingsCountChanged?.Invoke(0);
			}

			CheckChanges();
		}


		/// <summary>
		/// The changed flag means the rows differ from the initial settings, and the specific flag
		/// means they differ from the defaults. A count mismatch sets a flag at once. Otherwise the
		/// lists are compared by position with Equals: rows A,B against initial A,C gives equal
		/// counts, the second pair differs, and changed becomes true. The loop stops once both
		/// flags are true.
		/// </summary>
		private void CheckChanges()
		{
			bool initialIsSelected = bean.InitialBonusSettings != null;
			bool defaultIsSelected = bean.DefaultBonusSettings != null;

			bool isBonusChanged = false;
			bool isBonusSpecific = false;

			int rowsCount = rows.Count;
			if (initialIsSelected && rowsCount != bean.InitialBonusSettings.Count)
			{
				isBonusChanged = true;
			}

			if (defaultIsSelected && rowsCount != bean.DefaultBonusSettings.Count)
			{
				isBonusSpecific = true;
			}

			if (!isBonusChanged || !isBonusSpecific)
			{
				IEnumerator<BonusSettingDescription> rowsEnumerator = rows.GetEnumerator();
				IEnumerator<BLBaseBonusSetting> initialEnumerator = initialIsSelected ? bean.InitialBonusSettings.GetEnumerator() : null;
				IEnumerator<BLBaseBonusSetting> defaultEnumerator = defaultIsSelected ? bean.DefaultBonusSettings.GetEnumerator() : null;

				while (rowsEnumerator.MoveNext())
				{
					BLBaseBonusSetting bonusSetting = rowsEnumerator.Current.BonusSetting;
					if (initialIsSelected && initialEnumerator.MoveNext())
					{
						BLBaseBonusSetting initialBonusSetting = initialEnumerator.Current;
						if (!bonusSetting.Equals(initialBonusSetting))
						{
							isBonusChanged = true;
						}
					}

					if (defaultIsSelected && defaultEnumerator.MoveNext())
					{
						BLBaseBonusSetting defaultBonusSetting = defaultEnumerator.Current;
						if (!bonusSetting.Equals(defaultBonusSetting))
						{
							isBonusSpecific = true;
						}
					}

					if (isBonusChanged && isBonusSpecific)
					{
						break;
					}
				}
			}

			// BonusSettingsChanged fires once for each flag that flipped, so it can fire twice in
			// one call.
			if (isBonusChanged != bean.IsBonusChanged)
			{
				bean.IsBonusChanged = isBonusChanged;
				bean.BonusSettingsChanged?.Invoke();
			}

			if (isBonusSpecific != bean.IsBonusSpecific)
			{
				bean.IsBonusSpecific = isBonusSpecific;
				bean.BonusSettingsChanged?.Invoke();
			}
		}


		private void tileView_CustomItemTemplate(object sender, TileViewCustomItemTemplateEventArgs e)
		{
			// Locked rows get the first custom template, the Locked template added in
			// InitializeComponent; other rows keep the default tile template.
			if (tileView.GetRow(e.RowHandle) is BonusSettingDescription description && description.IsLocked)
			{
				e.Template = e.Templates[0];
			}
		}


		private void tileView_CustomRowFilter(object sender, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e)
		{
			// ListSourceRow indexes rows directly, and Handled makes this result override the
			// view's own filtering.
			BLBaseGUID bonusType = rows[e.ListSourceRow].BonusSetting.BonusType;
			e.Visible = availableBonusTypes == null || availableBonusTypes.Contains(bonusType);
			e.Handled = true;
		}


		private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			TileViewHitInfo hitInfo = tileView.CalcHitInfo(e.ControlMousePosition);
			if (hitInfo.HitTest != TileControlHitTest.ItemContent)
			{
				return;
			}

			// A tooltip appears only while the pointer is over an element's text bounds.
			var element = hitInfo.ItemInfo.Elements.FirstOrDefault(elementInfo => elementInfo.TextBounds.Contains(e.ControlMousePosition));
			if (element == null)
			{
				return;
			}

			string tooltip;
			if (tileView.GetRow(hitInfo.RowHandle) is BonusSettingDescription bonusSettingDescription &&
				bonusSettingDescription.BonusSetting is BLRandomPrizeBonusSetting randomPrizeBonus)
			{
				// Random-prize settings get a tooltip composed from the bonus data; other settings
				// show the element's own text.
				tooltip = RandomPrizeControl.GetRandomPrizeTooltip(randomPrizeBonus, bean.BonusSettingsData);
			}
			else
			{
				tooltip = element.Text;
			}

			e.Info = new ToolTipControlInfo(element, tooltip);
		}


		private void tileView_ItemClick(object sender, TileViewItemClickEventArgs e)
		{
			// Clicking a tile acts like the edit button, including the read-only switch to View.
			EditBonus(e.Item);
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
		/// The layout has three rows: the label sizes to fit, the grid fills the space left, and
		/// the add button sits last. The Locked template puts a 3px coloured marker across both
		/// rows, with the bonus text in the first row and the locked text in the second.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new ComponentResourceManager(typeof(BonusSettingsControl));
			var lockedTemplate = new ItemTemplate();
			var markerColumnDefinition = new TableColumnDefinition();
			var textColumnDefinition = new TableColumnDefinition();
			var lockedBonusElement = new TileViewItemElement();
			var lockedTextElement = new TileViewItemElement();
			var markerElement = new TileViewItemElement();
			var firstRowDefinition = new TableRowDefinition();
			var secondRowDefinition = new TableRowDefinition();
			var markerSpan = new TableSpan();
			var tileColumnDefinition = new TableColumnDefinition();
			var bonusElement = new TileViewItemElement();
			bonusColumn = new TileViewColumn();
			lockedColumn = new TileViewColumn();
			toolTipController = new ToolTipController(components);
			imageCollection = new ImageCollection(components);
			noBonusesLabelControl = new LabelControl();
			gridControl = new GridControl();
			tileView = new TileView();
			addButton = new SimpleButton();
			tableLayoutPanel = new TableLayoutPanel();
			((ISupportInitialize)imageCollection).BeginInit();
			((ISupportInitialize)gridControl).BeginInit();
			((ISupportInitialize)tileView).BeginInit();
			tableLayoutPanel.SuspendLayout();
			SuspendLayout();
			// 
			// bonusColumn
			// 
			bonusColumn.Caption = "Bonus";
			bonusColumn.FieldName = "Bonus";
			bonusColumn.Name = "bonusColumn";
			bonusColumn.Visible = true;
			bonusColumn.VisibleIndex = 0;
			// 
			// lockedColumn
			// 
			lockedColumn.Caption = "Locked";
			lockedColumn.FieldName = "Locked";
			lockedColumn.Name = "lockedColumn";
			lockedColumn.Visible = true;
			lockedColumn.VisibleIndex = 1;
			// 
			// toolTipController
			// 
			toolTipController.GetActiveObjectInfo += toolTipController_GetActiveObjectInfo;
			// 
			// imageCollection
			// 
			imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject("imageCollection.ImageStream");
			imageCollection.Images.SetKeyName(0, "icon_vertical_arrow.png");
			// 
			// noBonusesLabelControl
			// 
			noBonusesLabelControl.Appearance.Options.UseForeColor = true;
			noBonusesLabelControl.Location = new Point(3, 3);
			noBonusesLabelControl.Name = "noBonusesLabelControl";
			noBonusesLabelControl.Size = new Size(96, 13);
			noBonusesLabelControl.TabIndex = 0;
			noBonusesLabelControl.Text = "Bonuses are not set";
			// 
			// gridControl
			// 
			gridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			gridControl.Location = new Point(3, 22);
			gridControl.MainView = tileView;
			gridControl.Name = "gridControl";
			gridControl.Size = new Size(412, 270);
			gridControl.TabIndex = 1;
			gridControl.ToolTipController = toolTipController;
			gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { tileView });
			// 
			// tileView
			// 
			tileView.Appearance.EmptySpace.BackColor = Color.Transparent;
			tileView.Appearance.EmptySpace.Options.UseBackColor = true;
			tileView.Columns.AddRange(new GridColumn[] { bonusColumn, lockedColumn });
			tileView.GridControl = gridControl;
			tileView.Name = "tileView";
			tileView.OptionsDragDrop.AllowDrag = true;
			tileView.OptionsTiles.ItemPadding = new Padding(0);
			tileView.OptionsTiles.ItemSize = new Size(248, 28);
			tileView.OptionsTiles.LayoutMode = TileViewLayoutMode.Kanban;
			tileView.OptionsTiles.Orientation = System.Windows.Forms.Orientation.Vertical;
			tileView.OptionsTiles.Padding = new Padding(0);
			markerColumnDefinition.Length.Type = TableDefinitionLengthType.Pixel;
			markerColumnDefinition.Length.Value = 3D;
			textColumnDefinition.Length.Value = 214D;
			textColumnDefinition.PaddingLeft = 7;
			lockedTemplate.Columns.Add(markerColumnDefinition);
			lockedTemplate.Columns.Add(textColumnDefinition);
			lockedBonusElement.Column = bonusColumn;
			lockedBonusElement.ColumnIndex = 1;
			lockedBonusElement.ImageOptions.ImageAlignment = TileItemContentAlignment.MiddleCenter;
			lockedBonusElement.ImageOptions.ImageScaleMode = TileItemImageScaleMode.ZoomInside;
			lockedBonusElement.Text = "bonusColumn";
			lockedBonusElement.TextAlignment = TileItemContentAlignment.MiddleLeft;
			lockedTextElement.Appearance.Normal.FontSizeDelta = -1;
			lockedTextElement.Appearance.Normal.Options.UseFont = true;
			lockedTextElement.Column = lockedColumn;
			lockedTextElement.ColumnIndex = 1;
			lockedTextElement.ImageOptions.ImageAlignment = TileItemContentAlignment.MiddleCenter;
			lockedTextElement.ImageOptions.ImageScaleMode = TileItemImageScaleMode.ZoomInside;
			lockedTextElement.RowIndex = 1;
			lockedTextElement.Text = "lockedColumn";
			lockedTextElement.TextAlignment = TileItemContentAlignment.MiddleLeft;
			markerElement.Appearance.Normal.BackColor = Color.FromArgb(238, 196, 114);
			markerElement.Appearance.Normal.Options.UseBackColor = true;
			markerElement.ImageOptions.ImageAlignment = TileItemContentAlignment.MiddleCenter;
			markerElement.ImageOptions.ImageScaleMode = TileItemImageScaleMode.ZoomInside;
			markerElement.StretchVertical = true;
			markerElement.Text = "element1";
			markerElement.TextAlignment = TileItemContentAlignment.MiddleLeft;
			markerElement.Width = 3;
			lockedTemplate.Elements.Add(lockedBonusElement);
			lockedTemplate.Elements.Add(lockedTextElement);
			lockedTemplate.Elements.Add(markerElement);
			lockedTemplate.Name = "Locked";
			lockedTemplate.Rows.Add(firstRowDefinition);
			lockedTemplate.Rows.Add(secondRowDefinition);
			markerSpan.RowSpan = 2;
			lockedTemplate.Spans.Add(markerSpan);
			tileView.Templates.Add(lockedTemplate);
			tileColumnDefinition.Length.Value = 12D;
			tileColumnDefinition.PaddingLeft = 10;
			tileView.TileColumns.Add(tileColumnDefinition);
			bonusElement.Column = bonusColumn;
			bonusElement.ImageOptions.ImageAlignment = TileItemContentAlignment.MiddleCenter;
			bonusElement.ImageOptions.ImageScaleMode = TileItemImageScaleMode.ZoomInside;
			bonusElement.Text = "bonusColumn";
			bonusElement.TextAlignment = TileItemContentAlignment.MiddleLeft;
			tileView.TileTemplate.Add(bonusElement);
			tileView.ItemClick += tileView_ItemClick;
			tileView.ContextButtonClick += tileView_ContextButtonClick;
			tileView.CustomItemTemplate += tileView_CustomItemTemplate;
			tileView.CustomRowFilter += tileView_CustomRowFilter;
			// 
			// addButton
			// 
			addButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			addButton.Location = new Point(3, 298);
			addButton.Name = "addButton";
			addButton.Size = new Size(75, 23);
			addButton.TabIndex = 2;
			addButton.Text = "Add bonus";
			addButton.Click += addButton_Click;
			// 
			// tableLayoutPanel
			// 
			tableLayoutPanel.ColumnCount = 1;
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel.Controls.Add(noBonusesLabelControl, 0, 0);
			tableLayoutPanel.Controls.Add(addButton, 0, 2);
			tableLayoutPanel.Controls.Add(gridControl, 0, 1);
			tableLayoutPanel.Dock = DockStyle.Fill;
			tableLayoutPanel.Location = new Point(0, 0);
			tableLayoutPanel.Name = "tableLayoutPanel";
			tableLayoutPanel.RowCount = 3;
			tableLayoutPanel.RowStyles.Add(new RowStyle());
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel.RowStyles.Add(new RowStyle());
			tableLayoutPanel.Size = new Size(418, 324);
			tableLayoutPanel.TabIndex = 3;
			// 
			// BonusSettingsControl
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tableLayoutPanel);
			Margin = new Padding(5, 3, 3, 3);
			Name = "BonusSettingsControl";
			Size = new Size(418, 324);
			EnabledChanged += BonusSettingsControl_EnabledChanged;
			((ISupportInitialize)imageCollection).EndInit();
			((ISupportInitialize)gridControl).EndInit();
			((ISupportInitialize)tileView).EndInit();
			tableLayoutPanel.ResumeLayout(false);
			tableLayoutPanel.PerformLayout();
			ResumeLayout(false);
		}
	}
}
