using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ExportOperations
{
    /// <summary>
    /// Edits a FindUsersData in a find field: logins are typed comma-separated, found users are
    /// picked in the drop-down, and the picked users become the value's Users.
    /// </summary>
    internal class FindUsersDataGUIConverter : BaseGUIConverter<FindUsersData, PopupContainerEdit>
    {
        private readonly FindSimpleMultiUsersView view;
        private FindSimpleMultiUsersPresenter presenter;
        private FindUsersData data;

        public FindUsersDataGUIConverter()
        {
            control = new PopupContainerEdit();
            control.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            view = new FindSimpleMultiUsersView(control) { ObjectType = "users" };
        }

        public override FindUsersData Value
        {
            get
            {
                data.Users = presenter.SelectedUsers;
                return data;
            }
            set
            {
                // The search needs the value's server, so the presenter is made once the value is
                // known.
                data = value;
                presenter = new FindSimpleMultiUsersPresenter(view, new FindMultiUsersService(value.UserTypes, value.Server));
                if (value.Users.Any())
                {
                    presenter.Select(value.Users.Select(user => new FoundUserRow(user)).ToList());
                }
                OnEditValueChanged();
            }
        }

        public override void SetTooltip(string tooltip)
        {
            control.ToolTip = tooltip;
        }
    }

    /// <summary>
    /// Edits the users of a FindUsersIncludeSystemData; its IncludeSystem flag is kept as given.
    /// </summary>
    internal class FindUsersIncludeSystemDataGUIConverter : FindUsersDataGUIConverter
    {
    }
}
