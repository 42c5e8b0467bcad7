/*
 * Presents report rows as DevExpress cards, one card per row handle, on top of the shared
 * column-based report view. The constructor passes a new CardView to the base and then sets up
 * styling and event handlers in InitializeComponent. A CardReportViewModel is supplied later
 * through SetViewModel and provides the card captions. Column setup picks an editor for each
 * field, and the draw events apply row and cell appearance and context icons to field values.
 * Focus is the only selection: the focused card is reported as the single selected row, and a
 * right click focuses a card and, on release, can open the popup menu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Card.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
	public class ReportCardView : BaseReportColumnView
	{
		/// <summary>
		/// The card view is kept here so card-specific members can be reached without casting each
		/// time.
		/// </summary>
		private readonly CardView cardView;

		/// <summary>
		/// Card width in pixels, applied once in InitializeComponent.
		/// </summary>
		private const int DEFAULT_CARD_WIDTH = 500;

		public ReportCardView()
			: base(new CardView())
		{
			// The field must be set before InitializeComponent runs, because that method styles
			// and subscribes through it.
			cardView = (CardView)View;

			InitializeComponent();
		}

		/// <summary>
		/// Stores the model in the base field, and the CardReportViewModel property casts it back.
		/// Card caption drawing therefore needs a CardReportViewModel set here first.
		/// </summary>
		public void SetViewModel(CardReportViewModel viewModel)
		{
			this.viewModel = viewModel;
		}

		private CardReportViewModel CardReportViewModel
		{
			get { return (CardReportViewModel)viewModel; }
		}

		/// <summary>
		/// The result holds at most one handle, the focused card. It is empty when focus is
		/// GridControl.InvalidRowHandle.
		/// </summary>
		public override IReadOnlyList<int> SelectedRows
		{
			get
			{
				var res = new List<int>();
				int focusedRowHandle = cardView.FocusedRowHandle;
				if (focusedRowHandle != GridControl.InvalidRowHandle)
				{
					res.Add(focusedRowHandle);
				}
				return res;
			}
			// Only the first handle of the list is applied. A null or empty list sets focus to -1.
			set { cardView.FocusedRowHandle = value != null && value.Any() ? value.First() : -1; }
		}

		protected override bool CheckContext(Point point)
		{
			CardHitInfo hitInfo = cardView.CalcHitInfo(point);
			return hitInfo.InField || hitInfo.HitTest == CardHitTest.CardCaption;
		}

		protected override GridCellCoordinates GetCellCoordinates(Point mousePoint)
		{
			CardHitInfo hitInfo = cardView.CalcHitInfo(mousePoint);
			// Only a hit on a field value maps to a cell. Captions, empty space and other areas
			// give null.
			if (hitInfo == null || hitInfo.HitTest != CardHitTest.FieldValue)
				return null;
			return new GridCellCoordinates(hitInfo.Column.FieldName, hitInfo.RowHandle);
		}

		protected override void SetColumnOptions(GridColumn column, PropDescWrapper desc, IPropertyDescriptor propertyDescriptor)
		{
			base.SetColumnOptions(column, desc, propertyDescriptor);

			// A splitter column acts as a section header: its caption is the splitter name, bold
			// only when that name is non-empty, and its cell gets a grey background.
			if (desc.IsSplitter)
			{
				column.Caption = desc.SplitterName;

				if (!string.IsNullOrEmpty(desc.SplitterName))
				{
					column.AppearanceHeader.Font = new Font(column.AppearanceHeader.Font, FontStyle.Bold);
				}

				column.AppearanceCell.BackColor = Color.FromArgb(235, 235, 235);
			}

			Type propertyType = desc.GetInnerProperty();
			// Editors are chosen in priority order: memo, then sparkline, then ImageData pictures,
			// else the filter handler's editor. The first three turn on FieldAutoHeight for the
			// whole view, not just this column.
			if (desc.IsShowAsMemo || propertyDescriptor != null && propertyDescriptor.IsMemo)
			{
				column.ColumnEdit = new RepositoryItemMemoEdit();
				cardView.OptionsBehavior.FieldAutoHeight = true;
			}
			else if (propertyDescriptor != null && propertyDescriptor.IsSparkline)
			{
				column.ColumnEdit = new RepositoryItemSparklineEdit();
				cardView.OptionsBehavior.FieldAutoHeight = true;
			}
			else if (typeof(ImageData).IsAssignableFrom(propertyType))
			{
				var repImgEditor = new RepositoryItemPictureEdit { SizeMode = PictureSizeMode.Zoom };
				column.ColumnEdit = repImgEditor;
				cardView.OptionsBehavior.FieldAutoHeight = true;
			}
			else
			{
				filterControlHandler.PrepareColumnEditor(propertyType, column);
			}

			//применение выравнивания по краю и отображение тегов HTML
			if (propertyDescriptor is { IsHtml: true })
			{
				column.RealColumnEdit.AllowHtmlDraw = DefaultBoolean.True;
				column.AppearanceCell.Options.UseTextOptions = true;
				column.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;
				column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			}

			// Such columns stay in the column set but are not shown on cards.
			if (desc.IsHiddenInCard)
			{
				column.Visible = false;
			}
		}

		private void cardView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			try
			{
				OnAfterSelectedObject();
			}
			catch (Exception ex)
			{
				MessageHelper.ProcessGUIError(ex);
			}
		}

		private void cardView_CustomDrawCardFieldValue(object sender, RowCellCustomDrawEventArgs e)
		{
			try
			{
				// Row appearance is applied first and the field-level call runs after it, so field
				// settings can override row settings. The context image is set last.
				SetRowAppearance(e.RowHandle, e.Appearance);
				SetAppearance(e.Column.FieldName, e.RowHandle, e.Appearance);
				SetEditImage(e);
			}
			catch (Exception ex)
			{
				MessageHelper.ProcessGUIError(ex);
			}
		}

		private void SetEditImage(RowCellCustomDrawEventArgs e)
		{
			int rowHandle = e.RowHandle;
			// Negative handles are skipped, so only data rows get an icon.
			if (rowHandle < 0)
			{
				return;
			}

			// Only text-based editors expose ContextImage. Other editors give null here and are
			// drawn unchanged.
			var editViewInfo = ((CardFieldInfo)e.Cell).EditViewInfo as DevExpress.XtraEditors.ViewInfo.TextEditViewInfo;
			if (editViewInfo == null)
			{
				return;
			}

			string fieldName = e.Column.FieldName;
			IPropertyDescriptor propertyDescriptor = viewModel.GetPropertyDescriptor(fieldName);
			if (propertyDescriptor == null)
			{
				return;
			}

			Image img = GetEditImage(propertyDescriptor, fieldName, rowHandle);
			if (img == null)
			{
				return;
			}

			editViewInfo.ContextImage = img;
			editViewInfo.ContextImageAlignment = propertyDescriptor.IsRightIcon ? ContextImageAlignment.Far : ContextImageAlignment.Near;
			// The view info is recalculated so the new image and its alignment take effect in this
			// draw pass.
			editViewInfo.CalcViewInfo(e.Graphics);
		}

		private void cardView_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button != MouseButtons.Right)
				{
					return;
				}

				CardHitInfo hitInfo = cardView.CalcHitInfo(new Point(e.X, e.Y));
				// A right click on a card focuses it first, so the popup opened in MouseUp acts on
				// that card.
				if (hitInfo.InCard)
				{
					cardView.FocusedRowHandle = hitInfo.RowHandle;
				}
			}
			catch (Exception ex)
			{
				MessageHelper.ProcessGUIError(ex);
			}
		}

		private void view_CalcFieldHeight(object sender, FieldHeightEventArgs e)
		{
			IPropertyDescriptor propertyDescriptor = viewModel.GetPropertyDescriptor(e.Column.FieldName);
			// Only HTML fields get a custom height; all other fields keep the view's default
			// height.
			if (propertyDescriptor == null || !propertyDescriptor.IsHtml)
				return;

			object val = cardView.GetRowCellValue(e.RowHandle, e.Column);
			if (val == null)
			{
				return;
			}

			// Height follows the count of "<br>" tags. For example, "a<br>b<br>c" splits into 3
			// parts, giving GetMemoEditHeight(3) + 3. Text without a tag counts as one line.
			int linesNumber = val.ToString().Split(new [] { "<br>" }, StringSplitOptions.None).Length;
			if (linesNumber == 0) return;
			e.FieldHeight = DevExpressControlHelper.GetMemoEditHeight(linesNumber) + linesNumber;
		}


		private void cardView_CustomDrawCardCaption(object sender, CardCaptionCustomDrawEventArgs e)
		{
			// The caption text comes from the card view model, not from the view's own caption
			// format.
			e.CardCaption = CardReportViewModel.GetCardCaption(e.RowHandle);
		}

		private void cardView_CustomDrawCardFieldCaption(object sender, RowCellCustomDrawEventArgs e)
		{
			var desc = PropertyDescriptors[e.Column.FieldName];
			// A splitter without a name gets an empty field caption, which matches its empty
			// column caption set in SetColumnOptions.
			if (desc.IsSplitter && string.IsNullOrEmpty(desc.SplitterName))
			{
				e.DisplayText = string.Empty;
			}
		}

		private void cardView_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
			{
				return;
			}

			CardHitInfo hitInfo = cardView.CalcHitInfo(e.Location);
			if (hitInfo.InField || hitInfo.InCardCaption)
			{
				// The menu point is converted from grid-control coordinates to screen coordinates.
				popupMenu.ShowPopup(GridControl.PointToScreen(e.Location));
			}
		}

		/// <summary>
		/// Sets fixed colours, alignment and fonts for each card element, then border, scrolling
		/// and card width, and finally subscribes the view's handlers. It runs once, from the
		/// constructor.
		/// </summary>
		private void InitializeComponent()
		{
			CardViewAppearances appearance = cardView.Appearance;
			appearance.CardButton.ForeColor = Color.Black;
			appearance.CardButton.TextOptions.HAlignment = HorzAlignment.Center;
			appearance.CardButton.TextOptions.VAlignment = VertAlignment.Center;
			appearance.CardButton.Options.UseForeColor = true;
			appearance.CardButton.Options.UseTextOptions = true;
			appearance.CardCaption.BackColor = Color.White;
			appearance.CardCaption.ForeColor = Color.DimGray;
			appearance.CardCaption.GradientMode = LinearGradientMode.Vertical;
			appearance.CardCaption.TextOptions.HAlignment = HorzAlignment.Center;
			appearance.CardCaption.TextOptions.VAlignment = VertAlignment.Center;
			appearance.CardCaption.Options.UseForeColor = true;
			appearance.CardCaption.Options.UseBackColor = true;
			appearance.CardCaption.Options.UseTextOptions = true;
			appearance.EmptySpace.BackColor = Color.FromArgb(251, 251, 251);
			appearance.EmptySpace.ForeColor = Color.Black;
			appearance.EmptySpace.TextOptions.HAlignment = HorzAlignment.Near;
			appearance.EmptySpace.TextOptions.VAlignment = VertAlignment.Center;
			appearance.EmptySpace.Options.UseForeColor = true;
			appearance.EmptySpace.Options.UseBackColor = true;
			appearance.EmptySpace.Options.UseTextOptions = true;
			appearance.FieldCaption.BackColor = Color.FromArgb(235, 235, 235);
			appearance.FieldCaption.ForeColor = Color.Black;
			appearance.FieldCaption.GradientMode = LinearGradientMode.ForwardDiagonal;
			appearance.FieldCaption.TextOptions.HAlignment = HorzAlignment.Near;
			appearance.FieldCaption.TextOptions.VAlignment = VertAlignment.Top;
			appearance.FieldCaption.Options.UseForeColor = true;
			appearance.FieldCaption.Options.UseBackColor = true;
			appearance.FieldCaption.Options.UseTextOptions = true;
			appearance.FieldValue.BackColor = Color.FromArgb(251, 251, 251);
			appearance.FieldValue.ForeColor = Color.Black;
			appearance.FieldValue.TextOptions.HAlignment = HorzAlignment.Far;
			appearance.FieldValue.Options.UseForeColor = true;
			appearance.FieldValue.Options.UseBackColor = true;
			appearance.FieldValue.Options.UseTextOptions = true;
			appearance.FocusedCardCaption.BackColor = Color.FromArgb(210, 210, 210);
			appearance.FocusedCardCaption.ForeColor = Color.Black;
			appearance.FocusedCardCaption.TextOptions.HAlignment = HorzAlignment.Center;
			appearance.FocusedCardCaption.TextOptions.VAlignment = VertAlignment.Center;
			appearance.FocusedCardCaption.Options.UseForeColor = true;
			appearance.FocusedCardCaption.Options.UseBackColor = true;
			appearance.FocusedCardCaption.Options.UseTextOptions = true;
			appearance.SeparatorLine.ForeColor = Color.Black;
			appearance.SeparatorLine.TextOptions.HAlignment = HorzAlignment.Near;
			appearance.SeparatorLine.TextOptions.VAlignment = VertAlignment.Center;
			appearance.SeparatorLine.Options.UseForeColor = true;
			appearance.SeparatorLine.Options.UseTextOptions = true;
			appearance.CardButton.Font = controlFont;
			appearance.CardCaption.Font = dataBoldFont;
			appearance.FocusedCardCaption.Font = dataBoldFont;
			appearance.FieldValue.Font = dataFont;
			appearance.FieldCaption.Font = controlFont;
			appearance.EmptySpace.Font = controlFont;
			appearance.SeparatorLine.Font = controlFont;
			cardView.BorderStyle = BorderStyles.NoBorder;
			cardView.CardScrollButtonBorderStyle = BorderStyles.Flat;
			cardView.VertScrollVisibility = ScrollVisibility.Auto;
			cardView.CardWidth = DEFAULT_CARD_WIDTH;
			cardView.CustomDrawCardCaption += cardView_CustomDrawCardCaption;
			cardView.CustomDrawCardFieldValue += cardView_CustomDrawCardFieldValue;
			cardView.CustomDrawCardFieldCaption += cardView_CustomDrawCardFieldCaption;
			cardView.FocusedRowChanged += cardView_FocusedRowChanged;
			cardView.MouseDown += cardView_MouseDown;
			cardView.MouseUp += cardView_MouseUp;
			cardView.CalcFieldHeight += view_CalcFieldHeight;
		}
	}
}
