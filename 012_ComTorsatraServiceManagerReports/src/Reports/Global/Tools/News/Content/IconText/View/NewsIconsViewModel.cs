/*
 * Offers every NewsIconType value as a bindable list and tracks the chosen one. The first value in
 * enum order is selected at the start. Both properties raise change notification through
 * SetPropertyValue.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.IconText.View
{
    internal class NewsIconsViewModel : BaseViewModel
    {
        private ObservableCollection<NewsIconType> iconTypes;
        private NewsIconType? selectedIconType;

        public NewsIconsViewModel()
        {
            IconTypes = new ObservableCollection<NewsIconType>(Enum.GetValues(typeof(NewsIconType)).Cast<NewsIconType>());
            // Enum.GetValues returns values sorted by their underlying numbers, so the default is
            // the icon with the lowest number.
            SelectedIconType = IconTypes.First();
        }

        public ObservableCollection<NewsIconType> IconTypes
        {
            get => iconTypes;
            private set => SetPropertyValue(ref iconTypes, value);
        }

        public NewsIconType? SelectedIconType
        {
            get => selectedIconType;
            set => SetPropertyValue(ref selectedIconType, value);
        }
    }
}
