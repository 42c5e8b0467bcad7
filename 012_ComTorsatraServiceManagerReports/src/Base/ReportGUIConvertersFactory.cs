/*
 * Chooses the editor converter for a report filter property from the property's type. It returns
 * the first match in a fixed order and hands anything unmatched, with every argument, to the
 * inherited GUIConvertersFactory. Most checks are exact type equality, so a subclass of one of
 * those types falls through. ReportBySelector and GamesFilter are tested with IsAssignableFrom, so
 * their subtypes match too. A new converter is built on every call, and converters that need
 * server data get a repository built over the passed server.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ExportOperations;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.FaceBalanceTurnoverPerMoneyType;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    internal class ReportGUIConvertersFactory : GUIConvertersFactory
    {
        public override IGUIConverter CreateConverter(DescWrapper propDesc, IPropertyDescriptor propertyDescriptor, IServer server, ValidityData validityData, IFormatProvider formatProvider, bool isReadonly, bool isCardView, object value)
        {
            Type propertyType = GetPropertyType(propDesc);
            // As an assignability test, this catches every subtype of ReportBySelector, so a later
            // exact check for such a subtype would never be reached.
            if (typeof(ReportBySelector).IsAssignableFrom(propertyType))
            {
                return new ReportBySelectorGUIConverter();
            }

            if (propertyType == typeof(ReportByDaysOrPeriodSelector))
            {
                return new ReportByDaysOrPeriodSelectorGUIConverter();
            }

            if (propertyType == typeof(TagTokenFilter))
            {
                return new TagTokenGUIConverter(new UsedTagsRepository(server));
            }

            if (propertyType == typeof(FindUsersData))
            {
                return new FindUsersDataGUIConverter();
            }

            if (propertyType == typeof(FindUsersIncludeSystemData))
            {
                return new FindUsersIncludeSystemDataGUIConverter();
            }

            // Any type assignable to GamesFilter stops here, so the RemoteGamesFilter check below
            // is reached only by a type not assignable to GamesFilter.
            if (typeof(GamesFilter).IsAssignableFrom(propertyType))
            {
                return new GamesGroupedMultiSelectorGuiConverter();
            }

            if (propertyType == typeof(RemoteGamesFilter))
            {
                return new RemoteGamesGroupedMultiSelectorGuiConverter();
            }

            if (propertyType == typeof(LevelsFilter))
            {
                return new LevelsFilterGuiConverter(new PlayerLevelRepository(server));
            }

            if (propertyType == typeof(PlayerGroupsSelector))
            {
                return new PlayerGroupsSelectorGuiConverter(new PlayerGroupsRepository(server));
            }

            if (propertyType == typeof(PermissionsGroupsSelector))
            {
                return new PermissionsGroupsSelectorGuiConverter(new AgentPermissionsGroupRepository(server));
            }

            // Only the date range converter uses isReadonly, isCardView and the property's display
            // format; its options and rolling period types come from inherited helpers given the
            // same property.
            if (propertyType == typeof(CoarsenedDateTimeRange))
            {
                DateTimeGuiConverterOptions options = GetDateTimeGuiConverterOptions(isReadonly, isCardView, propDesc);
                return new CoarsenedDateTimeRangeGuiConverter(propDesc.DisplayFormat, options, GetRollingPeriodTypes(propDesc));
            }

            // Only on this path are propertyDescriptor, validityData, formatProvider and value
            // used.
            return base.CreateConverter(propDesc, propertyDescriptor, server, validityData, formatProvider, isReadonly, isCardView, value);
        }
    }
}
