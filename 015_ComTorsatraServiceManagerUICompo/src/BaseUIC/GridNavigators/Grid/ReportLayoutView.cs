/*
 * Shows report rows as cards in a DevExpress LayoutView on top of the shared report column view.
 * The constructor installs a template card, and InitializeComponent sets fonts, read-only
 * behaviour, multi-row mode and the event handlers. Init runs the base Init and then moves each
 * column's field into a group per category on the template card. While drawing, the card caption
 * comes from the view model's GetServerName, and field appearance comes from the base row and cell
 * rules. A right click focuses the card under the mouse, and releasing the button opens the popup
 * menu, so SetViewModel must be called before cards are drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid;

/// <summary>
/// Клас отображения отчета в виде карточек <see cref="ReportLayoutView" />.
/// </summary>
public class ReportLayoutView : BaseReportColumnView
{
    private readonly LayoutView layoutView;
    private readonly LayoutViewCard layoutViewCard;
    /// <summary>
    /// Minimum card width in pixels, used with a height of 0 as CardMinSize in InitializeComponent.
    /// </summary>
    private const int DEFAULT_CARD_WIDTH = 470;

    /// <summary>
    /// Конструктор класса <see cref="ReportLayoutView" />.
    /// </summary>
    public ReportLayoutView() : base(new LayoutView())
    {
        // The base keeps the view created in the constructor call, so this cast to LayoutView
        // always succeeds.
        layoutView = (LayoutView)View;
        layoutViewCard = new LayoutViewCard();
        // The template card is the layout that Init fills with category groups and fields.
        layoutView.TemplateCard = layoutViewCard;

        InitializeComponent();
    }

    public void SetViewModel(LayoutReportViewModel viewModel)
    {
        this.viewModel = viewModel;
    }

    /// <summary>
    /// Casts the base viewModel field to LayoutReportViewModel; it is null until SetViewModel runs.
    /// </summary>
    private LayoutReportViewModel CardReportViewModel => (LayoutReportViewModel)viewModel;

    /// <summary>
    /// In this class the selection is only a stored list; it is not read from or written to the
    /// layout view.
    /// </summary>
    public override IReadOnlyList<int> SelectedRows { get; set; }

    protected override bool CheckContext(Point point)
    {
        LayoutViewHitInfo hitInfo = layoutView.CalcHitInfo(point);
        // A point counts when it is on a field or on the card body; any other hit area returns
        // false.
        return hitInfo.InField || hitInfo.HitTest == LayoutViewHitTest.Card;
    }

    protected override GridCellCoordinates GetCellCoordinates(Point mousePoint)
    {
        LayoutViewHitInfo hitInfo = layoutView.CalcHitInfo(mousePoint);
        // Only a hit on a field value yields cell coordinates; any other hit area gives null.
        if (hitInfo?.HitTest == LayoutViewHitTest.FieldValue)
            return new GridCellCoordinates(hitInfo.Column.FieldName, hitInfo.RowHandle);
        return null;
    }

    protected override void SetColumnOptions(GridColumn column, PropDescWrapper desc, IPropertyDescriptor propertyDescriptor)
    {
        base.SetColumnOptions(column, desc, propertyDescriptor);

        System.Type typeValue = desc.PropertyType.GetUnderlyingType();
        // Memo takes precedence over image: a property shown as memo gets a memo editor even if
        // its type is ImageData.
        if (desc.IsShowAsMemo || (propertyDescriptor != null && propertyDescriptor.IsMemo))
        {
            column.ColumnEdit = new RepositoryItemMemoEdit();
        }
        else if (typeof (ImageData).IsAssignableFrom(typeValue))
        {
            var pictureEdit = new RepositoryItemPictureEdit {SizeMode = PictureSizeMode.Zoom};
            //set image with aspect ratio with possible zoom only
            column.ColumnEdit = pictureEdit;
        }

        // HTML properties get HTML drawing and no word wrap. Both branches align cell text near
        // and to the top.
        if (propertyDescriptor != null && propertyDescriptor.IsHtml)
        {
            column.RealColumnEdit.AllowHtmlDraw = DefaultBoolean.True;
            column.AppearanceCell.Options.UseTextOptions = true;
            column.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;
            column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            column.AppearanceCell.TextOptions.VAlignment = VertAlignment.Top;
        }
        else
        {
            column.AppearanceCell.Options.UseTextOptions = true;
            column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            column.AppearanceCell.TextOptions.VAlignment = VertAlignment.Top;
        }

        if (desc.IsHeaderBold) column.AppearanceHeader.Font = new Font(column.AppearanceHeader.Font, FontStyle.Bold);

        LayoutViewField layoutViewField = ((LayoutViewColumn)column).LayoutViewField;
        // Field captions accept HTML only for HTML properties. The tooltip prefers the property
        // descriptor's text for the report's servers and falls back to the wrapper's description,
        // which may be null.
        layoutViewField.AllowHtmlStringInCaption = propertyDescriptor != null && propertyDescriptor.IsHtml;
        layoutViewField.OptionsToolTip.ToolTip =
            propertyDescriptor?.GetDescriptionText(reportData.Servers) ?? GetDescription(desc);

        string displayText = propertyDescriptor?.GetDisplayText(reportData.Servers) ?? desc.DisplayName;
        // A blank or whitespace caption hides the field's text instead of leaving an empty caption
        // area.
        if (string.IsNullOrWhiteSpace(displayText))
        {
            layoutViewField.Padding = new DevExpress.XtraLayout.Utils.Padding(-2, 0, 0, 0);
            layoutViewField.TextVisible = false;
        }
    }

    private static string GetDescription(PropDescWrapper desc)
    {
        // Returns null when the wrapper has no description text, so the fallback above can leave
        // the tooltip null.
        return !desc.HasDescriptionText ? null : desc.DescriptionText;
    }

    public override ToolTipControlInfo GetToolTipControlInfo(Point point)
    {
        ToolTipControlInfo toolTipControlInfo = base.GetToolTipControlInfo(point);
        // The base tooltip takes precedence; the field tooltip set in SetColumnOptions is used
        // only when the base returns none.
        if (toolTipControlInfo != null) return toolTipControlInfo;

      
        LayoutViewHitInfo hitInfo = layoutView.CalcHitInfo(point);
        if (hitInfo.HitTest == LayoutViewHitTest.FieldValue && hitInfo.Column != null)
        {
            string text = ((LayoutViewColumn)hitInfo.Column).LayoutViewField.OptionsToolTip.ToolTip;
            // The text is the tooltip stored on the field in SetColumnOptions, and the row handle
            // is the object that identifies it.
            return new ToolTipControlInfo(hitInfo.RowHandle, text);
        }

        return null;
    }

    private LayoutReportData LayoutReportData => (LayoutReportData)reportData;

    public override void Init()
    {
        // Runs the base Init first; the loop below expects a column for every wrapper name in the
        // categories.
        base.Init();

        // BeginUpdate, with EndUpdate in finally, groups the layout moves into one update and ends
        // it even if a move throws.
        layoutView.BeginUpdate();
        try
        {
            
            foreach (KeyValuePair<string, ICollection<PropDescWrapper>> category in LayoutReportData.GetCategories())
            {
                string groupCaption = category.Key;
                // Each category becomes a group named after its caption. Each field is moved to
                // the right of the previous item, starting from the group, so fields A and B give
                // the order group, A, B.
                BaseLayoutItem group = layoutViewCard.AddGroup(groupCaption);
                group.Name = groupCaption;

                foreach (PropDescWrapper wrapper in category.Value)
                {
                    LayoutViewColumn gridColumn = layoutView.Columns[wrapper.Name];
                    gridColumn.LayoutViewField.Move(group, InsertType.Right);
                    group = gridColumn.LayoutViewField;
                }
            }
        }
        finally
        {
            layoutView.EndUpdate();
        }
    }

    private void layoutView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        try
        {
            // A focus change is reported as object selection. Any exception goes to
            // MessageHelper.ProcessGUIError instead of leaving the handler.
            OnAfterSelectedObject();
        }
        catch (Exception ex)
        {
              MessageHelper.ProcessGUIError(ex);
        }
    }

    private void layoutView_CustomDrawCardFieldValue(object sender, RowCellCustomDrawEventArgs e)
    {
        try
        {
            // Row appearance is applied before cell appearance on the same object, so settings
            // made for the field can override row settings.
            SetRowAppearance(e.RowHandle, e.Appearance);
            SetAppearance(e.Column.FieldName, e.RowHandle, e.Appearance);
        }
        catch (Exception ex)
        {
  
            MessageHelper.ProcessGUIError(ex);
        }
    }

    private void layoutView_MouseDown(object sender, MouseEventArgs e)
    {
        try
        {
            if (e.Button != MouseButtons.Right) return;

            var p = new Point(e.X, e.Y);

            LayoutViewHitInfo hInfo = layoutView.CalcHitInfo(p);
            // A right press focuses the card under the mouse, so the focused row changes before
            // MouseUp opens the popup.
            if (hInfo.InCard) layoutView.FocusedRowHandle = hInfo.RowHandle;
        }
        catch (Exception ex)
        {
              MessageHelper.ProcessGUIError(ex);
        }
    }

    private void layoutView_CustomDrawCardCaption(object sender, LayoutViewCustomDrawCardCaptionEventArgs e)
    {
        // The caption shown is the faces text or server name that the view model gives for the
        // row.
        string value = CardReportViewModel.GetServerName(e.RowHandle);
        e.CardCaption = value;

        //Resize custom card caption to be in middle of card
        Rectangle r = e.Info.TextBounds;
        e.Info.TextBounds = new Rectangle(r.Left, r.Top, layoutViewCard.Width, r.Height);
    }

    private void layoutView_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Right) return;

        LayoutViewHitInfo hitInfo = layoutView.CalcHitInfo(e.Location);
        // The popup opens only when the button is released over a card, at the mouse point
        // converted to screen coordinates of the grid control.
        if (hitInfo.InCard) popupMenu.ShowPopup(GridControl.PointToScreen(e.Location));
    }

    /// <summary>
    /// Fonts come from the base dataBoldFont and controlFont. Filtering, sorting, editing, card
    /// expansion and all header panel buttons are turned off, and each event handler is attached
    /// here once per view.
    /// </summary>
    private void InitializeComponent()
    {
        LayoutViewAppearances appearances = layoutView.Appearance;

        appearances.ViewBackground.Options.UseTextOptions = true;
        appearances.FieldCaption.TextOptions.HAlignment = HorzAlignment.Near;
        appearances.FieldCaption.TextOptions.VAlignment = VertAlignment.Top;
        appearances.FieldCaption.Options.UseTextOptions = true;
        appearances.FieldValue.TextOptions.VAlignment = VertAlignment.Top;
        appearances.FieldValue.Options.UseTextOptions = true;
        appearances.SeparatorLine.TextOptions.HAlignment = HorzAlignment.Near;
        appearances.SeparatorLine.TextOptions.VAlignment = VertAlignment.Center;
        appearances.SeparatorLine.Options.UseTextOptions = true;
        appearances.CardCaption.Font = dataBoldFont;
        appearances.FocusedCardCaption.Font = dataBoldFont;
        appearances.FieldCaption.Font = controlFont;
        appearances.ViewBackground.Font = controlFont;
        appearances.SeparatorLine.Font = controlFont;

        layoutView.BorderStyle = BorderStyles.NoBorder;
        layoutView.CardMinSize = new Size(DEFAULT_CARD_WIDTH, 0);
        layoutView.OptionsItemText.AlignMode = FieldTextAlignMode.AutoSize;
        layoutView.OptionsItemText.TextToControlDistance = 1;
        layoutView.FieldCaptionFormat = "{0}";
        layoutView.OptionsCustomization.AllowFilter = false;
        layoutView.OptionsCustomization.AllowSort = false;
        layoutView.OptionsBehavior.Editable = false;
        layoutView.OptionsBehavior.ReadOnly = true;
        layoutView.OptionsView.AllowHotTrackFields = false;
        layoutView.OptionsView.ShowCardExpandButton = false;
        layoutView.OptionsView.ShowHeaderPanel = false;
        layoutView.OptionsView.ContentAlignment = ContentAlignment.TopLeft;
        layoutView.OptionsView.ViewMode = LayoutViewMode.MultiRow;
        layoutView.OptionsHeaderPanel.ShowCarouselModeButton = false;
        layoutView.OptionsHeaderPanel.ShowColumnModeButton = false;
        layoutView.OptionsHeaderPanel.ShowCustomizeButton = false;
        layoutView.OptionsHeaderPanel.ShowMultiColumnModeButton = false;
        layoutView.OptionsHeaderPanel.ShowMultiRowModeButton = false;
        layoutView.OptionsHeaderPanel.ShowPanButton = false;
        layoutView.OptionsHeaderPanel.ShowRowModeButton = false;
        layoutView.OptionsHeaderPanel.ShowSingleModeButton = false;
        layoutView.CardHorzInterval = 10;
        layoutView.CardVertInterval = 10;

        layoutView.CustomDrawCardCaption += layoutView_CustomDrawCardCaption;
        layoutView.CustomDrawCardFieldValue += layoutView_CustomDrawCardFieldValue;
        layoutView.FocusedRowChanged += layoutView_FocusedRowChanged;
        layoutView.MouseDown += layoutView_MouseDown;
        layoutView.MouseUp += layoutView_MouseUp;
        layoutView.CustomRowCellEdit += OnCustomRowCellEdit;
    }
}
