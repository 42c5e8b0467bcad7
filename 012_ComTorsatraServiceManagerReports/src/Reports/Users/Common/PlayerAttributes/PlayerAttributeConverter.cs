/*
 * Grid value converter that wraps a list of player attributes in an observable collection of view
 * models, one per attribute. A value that is null or is not an IReadOnlyList<PlayerAttribute>
 * gives null.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes {
    public class PlayerAttributeConverter: FormattedObjectValueConverter {
        protected override object Convert(object value) {
            var playerAttributes = value as IReadOnlyList<PlayerAttribute>;
            if(playerAttributes == null) return null;

            return new ObservableCollection<PlayerAttributeViewModel>(playerAttributes.Select(item => new PlayerAttributeViewModel(item)));
        }
    }
}
