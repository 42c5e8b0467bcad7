/*
 * Shows the details of one requested report in a dialog. The presenter fills in the general labels
 * through the Set methods, adds filter rows through AddValue and AddValues, and adds column groups
 * through AddPlayersListColumns. It does this inside presenter.Load(), which the Load handler
 * runs. SetPresenter must therefore be called before the form is shown. After loading, the form
 * grows its height so that every generated filter row fits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;

internal partial class ViewRequestReportDetailsForm : BaseForm
{
    /// <summary>
    /// Marker item placed between column groups in the checked list; DrawItem skips drawing any
    /// item equal to it, so it shows as a blank row.
    /// </summary>
    private static readonly string ACTIVE_PLAYERS_COLUMN_GROUP_VALUE = string.Empty;
    private const string INITIATOR_FORMAT = "by {0}";
    /// <summary>
    /// "G" is the general date and long time pattern of the current culture.
    /// </summary>
    private const string COMPLETED_FORMAT = "on {0:G}";
    private ViewRequestReportDetailsPresenter presenter;

    public ViewRequestReportDetailsForm()
    {
        InitializeComponent();

        reportTypeLabelControl.Font = new Font(reportTypeLabelControl.Font, FontStyle.Bold);
        currentStatusLabelControl.Font = new Font(currentStatusLabelControl.Font, FontStyle.Bold);

        // Clears the designer placeholder text. SetInitiator(null) leaves "by ", because a null
        // argument formats as empty, and SetCompleted(null) hides the completed row.
        SetReportType(null);
        SetRequested(null);
        SetCurrentStatus(null);
        SetReportId(null);
        SetInitiator(null);
        SetCompleted(null);
    }
        
    /// <summary>
    /// Load calls presenter.Load() with no null check, so this must run before the form loads.
    /// </summary>
    public void SetPresenter(ViewRequestReportDetailsPresenter presenter)
    {
        this.presenter = presenter;
    }
        
    public void SetReportType(string reportType)
    {
        reportTypeLabelControl.Text = reportType;
    }

    public void SetRequested(DateTime? requested)
    {
        requestedLabelControl.Text = requested?.ToString("G");
    }

    public void SetCurrentStatus(string status)
    {
        currentStatusLabelControl.Text = status;
    }

    public void SetReportId(string reportId)
    {
        reportIdLabelControl.Text = reportId;
    }

    public void SetInitiator(string initiator)
    {
        // Example: "Smith" gives "by Smith".
        initiatorLabelControl.Text = string.Format(INITIATOR_FORMAT, initiator);
    }

    public void SetCompleted(DateTime? value)
    {
        // DateTime.MinValue counts as not completed, the same as null, and the row is hidden.
        if (value.HasValue && value.Value != DateTime.MinValue)
        {
            completedLabelControl.Text = string.Format(COMPLETED_FORMAT, value.Value);
            DevExpressControlHelper.ShowLayoutItem(completedLayoutControlItem, true);
        }
        else
        {
            completedLabelControl.Text = null;
            DevExpressControlHelper.ShowLayoutItem(completedLayoutControlItem, false);
        }
    }

    public void HideVisibleColumns()
    {
        dataGroupControl.Visible = false;
        // The table panel is anchored on all sides, so narrowing the form shrinks it and the
        // percent-sized layout column takes the freed width.
        this.Width -= dataGroupControl.Width;
    }

    public void HideNoFilters()
    {
        DevExpressControlHelper.ShowLayoutItem(noFiltersLayoutControlItem, false);
    }

    private void AddLayoutControlItem(string caption, Control control)
    {
        LayoutControlItem layoutControlItem = new LayoutControlItem();
            
        // The count before adding includes the designer's "no filters" item, so each call produces
        // a different name suffix.
        int n = filtersLayoutControlGroup.Items.Count;
        layoutControlItem.Name = "layoutItem" + n;
        control.Name = "control" + n;
            
        // Equal minimum and maximum heights fix the row height; width 0 leaves the width free.
        control.MinimumSize = new Size(0, control.Height);
        control.MaximumSize = new Size(0, control.Height);
            
        layoutControlItem.Control = control;
        // An empty caption becomes a space so the caption area is kept; a null caption hides the
        // caption entirely.
        layoutControlItem.Text = caption == string.Empty ? " " : caption;
        layoutControlItem.TextVisible = caption != null;

        layoutControlItem.SizeConstraintsType = SizeConstraintsType.Default;
            
        filtersLayoutControlGroup.AddItem(layoutControlItem);
    }

    public void AddValue(string caption, string value)
    {
        LabelControl label = new LabelControl
        {
            Text = value,
            AllowHtmlString = true,
            AllowHtmlTextInToolTip = DefaultBoolean.True
        };
            
        AddLayoutControlItem(caption, label);
    }

    public void AddValues(string caption, ValueTuple<bool, IReadOnlyList<string>> value)
    {
        CheckedComboBoxEdit comboBoxEdit = new CheckedComboBoxEdit();
        RepositoryItemCheckedComboBoxEdit properties = comboBoxEdit.Properties;
        properties.SelectAllItemVisible = false;
        properties.ShowButtons = false;
        properties.ShowPopupCloseButton = false;
        properties.AllowHtmlDraw = DefaultBoolean.True;
        properties.ReadOnly = true;
        properties.AllowDropDownWhenReadOnly = DefaultBoolean.True;
        properties.AppearanceReadOnly.BackColor = BackColor;
        properties.SynchronizeEditValueWithCheckedItems = false;
            
        (bool all, IReadOnlyList<string> items) = value;
        // The edit value is only display text. With all=true it is "[all]", yet the items are
        // still listed, checked, in the dropdown.
        string text = all ? "all" : StringUtils.GetCommaSeparatedString(items.ToList());
        comboBoxEdit.EditValue = "[" + text + "]";

        foreach (string item in items)
        {
            properties.Items.Add(item, true);
        }
            
        AddLayoutControlItem(caption, comboBoxEdit);
    }

    public void AddPlayersListColumns(ICollection<ICollection<string>> activePlayersListColumns)
    {
        if (CollectionUtils.IsEmpty(activePlayersListColumns)) return;

        foreach (var columnGroup in activePlayersListColumns)
        {
            foreach (var column in columnGroup)
            {
                checkedListBoxControl.Items.Add(column, true);
            }

            // A separator is inserted between groups but not after the last one. Example:
            // {A,B},{C} gives A, B, marker, C.
            if (!Equals(columnGroup, activePlayersListColumns.Last()))
            {
                checkedListBoxControl.Items.Add(ACTIVE_PLAYERS_COLUMN_GROUP_VALUE);
            }
        }
    }

    private void closeSimpleButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void ViewRequestReportDetailsForm_Load(object sender, EventArgs e)
    {
        checkedListBoxControl.BackColor = this.BackColor;
            
        // Batches the layout changes made by the presenter's Add calls; finally ensures EndUpdate
        // runs even if loading throws.
        this.layoutControl.BeginUpdate();
        try
        {
            presenter.Load();
        }
        finally
        {
            layoutControl.EndUpdate();
        }

        // Grows the form by the amount the two groups plus the separator exceed the layout
        // control's current height, then forbids shrinking below the result.
        this.Height += generalLayoutControlGroup.Height + groupsSeparatorEmptySpaceItem.Height +
                        filtersLayoutControlGroup.Height - layoutControl.Height;
        this.MinimumSize = new Size(this.Width, this.Height);
    }

    private void checkedListBoxControl_ItemChecking(object sender, ItemCheckingEventArgs e)
    {
        // Cancels every check change, so the list stays display-only.
        e.Cancel = true;
    }

    private void checkedListBoxControl_DrawItem(object sender, ListBoxDrawItemEventArgs e)
    {
        if (e.Item.Equals(ACTIVE_PLAYERS_COLUMN_GROUP_VALUE))
        {
            // Marking the event handled skips default drawing, so the marker row appears empty.
            e.Handled = true;
        }
    }
}
