/*
 * Shows a notification's sending history in a read-only grid with a "No history yet" label instead
 * when there is none. The form builds a presenter over the given service and starts loading when
 * it opens; results come back through SetItems. The Help link and Close button hand off to the
 * presenter or close the form.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
	internal partial class NotificationHistoryForm : BaseForm, INotificationHistoryView
    {
        private readonly NotificationHistoryPresenter presenter;

		/// <summary>
		/// Private so the form can only be built with a service, through the public constructor
		/// that chains to this one.
		/// </summary>
		private NotificationHistoryForm()
		{
			this.InitializeComponent();
            dateRepositoryItemTextEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // The "g" standard format shows the short date with the short time.
            dateRepositoryItemTextEdit.DisplayFormat.FormatString = "g";
            // The label stays hidden until SetItems reports an empty result, so a failed load
            // shows neither the label nor rows.
            noHistoryLabelControl.Visible = false;
            gridView.CustomColumnDisplayText += gridView_CustomColumnDisplayText;
		}

	    private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
	    {
		    // Only the message-type column is reformatted; other columns keep their default text.
		    if (e.Column != this.sendToGridColumn)
		    {
			    return;
		    }
		    // A list of notification types is joined into one string by the formatter. Any other
		    // value keeps its default text.
		    if (e.Value is IReadOnlyList<PlayerNotificationType> itemTypes)
		    {
			    var formatter = new PlayerNotificationTypeListFormatter();
			    e.DisplayText = formatter.Format(itemTypes);
		    }
	    }

        public NotificationHistoryForm(NotificationHistoryService service) : this()
		{
			this.presenter = new NotificationHistoryPresenter(this, service);
		}

		public void SetItems(ICollection<BLNotificationHistoryItem> items)
		{
			// Invoke runs the grid update on the form's UI thread, so SetItems can be called from
			// whatever thread delivers the load result.
			this.Invoke((MethodInvoker)delegate
			{
				gridControl.DataSource = items;
			    // A null or empty collection hides the column headers and shows the "No history
			    // yet" label in their place.
			    bool hasHistory = items != null && items.Count > 0;
                gridView.OptionsView.ShowColumnHeaders = hasHistory;
			    noHistoryLabelControl.Visible = !hasHistory;
            });
		}

		private void NotificationHistoryForm_Load(object sender, EventArgs e)
		{
			this.presenter.Load();
		}

	    private void helpHyperlinkLabelControl_Click(object sender, EventArgs e)
	    {
		    this.presenter.OpenWebDocPage();
	    }

		private void closeSimpleButton_Click(object sender, EventArgs e)
		{
            this.Close();
		}
	}
}
