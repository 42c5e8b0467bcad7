/*
 * Dialog that collects a chat message and returns it through a SendChatMessageBean. The caller
 * fills the bean's table names, tournament data, optional table-search service and Save delegate,
 * and the form builds its heading from them. On Send it validates, writes Message (and TableIds
 * when the specific-table box is ticked) into the bean, calls bean.Save and closes. The table
 * picker is wired up only when the bean carries a FindTablesService; otherwise its panel is
 * hidden.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    internal partial class SendChatMessageForm : BaseForm
    {
        private readonly SendChatMessageBean bean;
        private readonly FindTablesPresenter findTablesPresenter;
        /// <summary>
        /// Upper bound applied to the memo's MaxLength in the constructor.
        /// </summary>
        private const int messageMaxLength = 1001;

        private SendChatMessageForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the private constructor so InitializeComponent has created every control
        /// before SetLabelText and the picker setup use them.
        /// </summary>
        public SendChatMessageForm(SendChatMessageBean bean) : this()
        {
            this.bean = bean;

            SetLabelText();

            // The picker starts disabled and is enabled only by ticking the specific-table box.
            tablesPopupContainerEdit.Enabled = false;
            if (bean.FindTablesService != null)
            {
                var findTablesView = new FindTablesView(tablesPopupContainerEdit) {ObjectType = "tables"};
                findTablesView.SetValidationProvider(validationProvider, "Please add tables!");
                findTablesPresenter = new FindTablesPresenter(findTablesView, bean.FindTablesService);
            }
            else
                tablesPanelControl.Visible = false;

            memoEdit.Properties.MaxLength = messageMaxLength;
            
            validationProvider.SetValidationRule(memoEdit, new RequiredValidationRule());
        }

        private void SetLabelText()
        {
            // hasSeveralTables is true for one or more names, so the one-table case is checked
            // inside it. For example, names ['A'] with tournament 'Cup' pick
            // SEND_MESSAGE_TO_TABLE_OF_TOURNAMENT with <b>'A'</b>, the type and <b>'Cup'</b>,
            // while two names and no tournament pick SEND_MESSAGE_TO_TABLES with <b>2</b>.
            var hasOneTable = bean.TableNames != null && bean.TableNames.Count == 1;
            var hasSeveralTables = bean.TableNames != null && bean.TableNames.Any();
            var hasTournament = !string.IsNullOrEmpty(bean.TournamentName);

            var firstTableName = bean.TableNames != null ? bean.TableNames.First() : "";
            var tableCount = bean.TableNames != null ? bean.TableNames.Count : 0;

            // The bold tags render because the label has AllowHtmlString set.
            var shortTableName = $"<b>{"'" + firstTableName + "'"}</b>";
            var tournamentName = $"<b>{"'" + bean.TournamentName + "'"}</b>";
            var tableCountString = $"<b>{tableCount}</b>";

            string resultMessage;
            if (hasSeveralTables && hasTournament)
                resultMessage = hasOneTable ?
                    string.Format(Resources.SEND_MESSAGE_TO_TABLE_OF_TOURNAMENT,
                        shortTableName,
                        bean.TournamentType,
                        tournamentName) :
                    string.Format(Resources.SEND_MESSAGE_TO_TABLES_OF_TOURNAMENT,
                        tableCountString,
                        bean.TournamentType,
                        tournamentName);
            else if (hasTournament)
                resultMessage = string.Format(Resources.SEND_MESSAGE_TO_TOURNAMENT,
                    bean.TournamentType,
                    tournamentName);
            else
                resultMessage = hasOneTable ?
                    string.Format(Resources.SEND_MESSAGE_TO_TABLE, shortTableName) :
                    string.Format(Resources.SEND_MESSAGE_TO_TABLES, tableCountString);

            infoLabelControl.Text = resultMessage;
        }

        private bool SpecificTablesEnabled => specificTableCheckEdit.Checked;

        private string Message => memoEdit.Text;

        private void specificTablesCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            tablesPopupContainerEdit.Enabled = SpecificTablesEnabled;
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            // Runs every rule registered on validationProvider: the required rule on the memo and
            // any rule the table view added. On failure the dialog stays open.
            if (!validationProvider.Validate())
                return;

            // Without the tick, TableIds keeps whatever the caller put there.
            if (SpecificTablesEnabled)
                bean.TableIds = findTablesPresenter.SelectedTables.Select(table => table.Guid.GetBase()).ToList();

            bean.Message = Message;

            bean.Save();
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
