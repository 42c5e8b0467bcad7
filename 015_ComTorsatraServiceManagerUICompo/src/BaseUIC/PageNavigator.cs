/*
 * Shows a page number and a total-record count, with first, previous, next and last buttons in a
 * button editor. Each public setter runs its change through Invoke, and most of them then
 * recompute the page number from the first record and the page size. A button click moves
 * CurrentFirstRecord within the total and then raises ChangePage, so the owner can load the new
 * page.
 */
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    public partial class PageNavigator : BaseInvokeControl
    {
        #region Fields

        /// <summary>
        /// Captured only outside design mode; each update to the total restores the label to this
        /// colour.
        /// </summary>
        private readonly Color originalTotalColor;

        /// <summary>
        /// Raised after a click has moved CurrentFirstRecord. Not raised when the click is ignored
        /// at either end.
        /// </summary>
        public EventHandler ChangePage;

        private int currentPage = 1;
        private int pageSize = 1;
        private long totalRecords;
        private long currentFirstRecord = 1;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Feeds both the label and the Next and Last limits. The N0 format adds group separators
        /// and drops decimals.
        /// </summary>
        public long TotalRecords
        {
            set
            {
                Invoke((MethodInvoker)delegate
                {
                    totalRecords = value;
                    resultLabelControl.Text = null;
                    resultLabelControl.Text = value.ToString("N0");
                    SetTotalFontColor(originalTotalColor);

                    RefreshPageNumber();
                });
            }
        }

        /// <summary>
        /// Replaces only the label text; the total used for paging keeps its value.
        /// </summary>
        public string TotalRecordsString
        {
            set
            {
                Invoke((MethodInvoker)delegate
                {
                    resultLabelControl.Text = value;
                    SetTotalFontColor(originalTotalColor);
                });
            }
        }

        public int PageSize
        {
            set
            {
                Invoke((MethodInvoker)delegate
                {
                    pageSize = value;

                    RefreshPageNumber();
                });
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public long CurrentFirstRecord
        {
            get => currentFirstRecord;

            set
            {
                Invoke((MethodInvoker)delegate
                {
                    currentFirstRecord = value;
                    RefreshPageNumber();
                });
            }
        }

        /// <summary>
        /// The getter unboxes the editor value, so it needs the int that the setter stores. It also
        /// overwrites the field with that value.
        /// </summary>
        private int CurrentPage
        {
            get
            {
                currentPage = (int)pagesbuttonEdit.EditValue;

                return currentPage;
            }

            set
            {
                Invoke((MethodInvoker)delegate
                {
                    currentPage = value;
                    pagesbuttonEdit.EditValue = value;
                });
            }
        }
        #endregion Properties

        #region Constructors

        public PageNavigator()
        {
            InitializeComponent();

            DevExpressControlHelper.SetMouseDownEvent(this);

            resultLabelControl.Appearance.Font = new Font(resultLabelControl.Appearance.Font, FontStyle.Bold);

            if (!DesignMode)
            {
                DevExpressControlHelper.IncludeBarManager(this);

                originalTotalColor = resultLabelControl.ForeColor;

                // Reset sets the page size to 0 after setting the first record, so the page number
                // it finally shows is 0.
                Reset();
            }
        }
        #endregion Constructors

        #region Public Methods

        public void Reset()
        {
            CurrentFirstRecord = 1;
            CurrentPage = 0;
            PageSize = 0;
            TotalRecords = 0;
            TotalRecordsString = "0";
        }
        #endregion Public Methods

        #region Private Methods

        private void SetTotalFontColor(Color color)
        {
            resultLabelControl.ForeColor = color;
        }

        private void RefreshPageNumber()
        {
            // Page size 1 is handled apart because the general formula would turn first record 3
            // into page 4. For size 10 and first record 21, the formula gives 21 / 10 + 1 = 3.
            if (pageSize == 0)
                CurrentPage = 0;
            else if (pageSize == 1)
                CurrentPage = (int)currentFirstRecord;
            else
                CurrentPage = (int)(currentFirstRecord / pageSize) + 1;
        }

        private void buttonEditPages_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Page size 0 is the reset state, and no button acts until a size is set.
            if (pageSize == 0)
                return;

            try
            {
                var action = e.Button.Caption;

                switch (e.Button.Caption)
                {
                    case "First":
                        CurrentFirstRecord = 1;
                        break;

                    case "Prev":
                        if (CurrentPage <= 1)
                            return;

                        // Clamped so the first record never drops below 1.
                        CurrentFirstRecord = Math.Max(currentFirstRecord - pageSize, 1);
                        break;

                    case "Next":
                        var currentP = CurrentPage;
                        // Pages are rounded up: 25 records at size 10 give 2 + 1 = 3 pages, so
                        // Next stops on page 3.
                        var totalP = totalRecords / pageSize;
                        var rest = totalRecords % pageSize == 0 ? 0 : 1; 
                        if (currentP >= totalP + rest)
                            return;

                        CurrentFirstRecord = currentFirstRecord + pageSize;
                        break;

                    case "Last":
                        if (totalRecords <= pageSize)
                            return;

                        // This is the first record of the last page: with 25 records at size 10, 3
                        // * 10 + 1 - 10 = 21.
                        CurrentFirstRecord = ((int)(totalRecords / pageSize) + (totalRecords % pageSize == 0 ? 0 : 1)) * pageSize + 1 - pageSize;
                        break;

                    default:
                        throw new TorsatraException("Unspported button: " + action);
                }

                ChangePage?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception exc)
            {
                // An unknown caption, or any other exception, goes to the GUI error handler
                // instead of escaping the click.
                MessageHelper.ProcessGUIError(exc);
            }
        }
        #endregion Private Methods
    }
}
