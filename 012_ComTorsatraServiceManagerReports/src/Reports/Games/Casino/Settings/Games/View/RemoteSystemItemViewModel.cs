/*
 * Bindable entry for a remote system list, holding an immutable id plus a name and face that raise
 * change notifications.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View
{
    public class RemoteSystemItemViewModel : BaseViewModel
    {
        private string name;

        private string face;

        public RemoteSystemItemViewModel(BLBaseGUID id, string name, string face)
        {
            Name = name;
            Id = id;
            Face = face;
        }

        /// <summary>
        /// Remote systems are matched against this id with Equals when selecting one.
        /// </summary>
        public BLBaseGUID Id { get; }

        public string Name
        {
            get => name;
            set => SetPropertyValue(ref name, value, nameof(Name));
        }

        public string Face
        {
            get => face;
            set => SetPropertyValue(ref face, value, nameof(Face));
        }
    }
}
