/*
 * Base for descriptors that say how one report type is shown. A subclass fills in Configure and,
 * inside it, calls the protected helpers. Row-wide settings such as color, no-collapse and
 * even-band highlighting go to inherited members. WithProperty turns a property expression into
 * its name and registers a per-property descriptor under that name. It returns the descriptor so
 * that descriptor's fluent Has and As methods can be chained on.
 */
using System;
using System.Linq.Expressions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base.Formatters;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property
{
    internal abstract class ReportObjectPropertiesDescriptor<TReport> : ObjectPropertiesDescriptor, IReportObjectPropertiesDescriptor where TReport : BLReportBase
    {
        public abstract void Configure();


        protected void HasColorFormatter(Func<TReport, System.Drawing.Color?> action)
        {
            ColorFormatter = new DelegateObjectFormatter<TReport, System.Drawing.Color?>(action);
        }

        protected void HasDoNotCollapseRow()
        {
            DoNotCollapseRow = true;
        }

        protected void HasHighlightEvenBand()
        {
            HighlightEvenBand = true;
        }

        protected ReportPropertyDescriptor<TValue, TReport> WithProperty<TValue>(Expression<Func<TReport, TValue>> expression, ReportPropertyDescriptor<TValue, TReport> propertyDescriptor)
        {
            string propertyName = PropertyNameHelper.GetPropertyName(expression);

            // A second call for the same property returns the descriptor already registered and
            // drops the one passed in, so settings from several calls add up on one descriptor.
            // The stored entry must be a ReportPropertyDescriptor<TValue, TReport>, or the cast
            // throws InvalidCastException.
            if (PropertiesDescriptors.ContainsKey(propertyName))
            {
                return (ReportPropertyDescriptor<TValue, TReport>)PropertiesDescriptors[propertyName];
            }

            SetPropertyDescriptor(propertyName, propertyDescriptor);

            return propertyDescriptor;
        }

        protected ReportPropertyDescriptor<TValue, TReport> WithProperty<TValue>(Expression<Func<TReport, TValue>> expression)
        {
            return WithProperty(expression, new ReportPropertyDescriptor<TValue, TReport>());
        }


        /// <summary>
        /// Unlike WithProperty, this makes no lookup for an existing entry first; what a repeated
        /// name does is left to the inherited SetPropertyDescriptor.
        /// </summary>
        protected void SetPropertyDescriptor<TValue>(Expression<Func<TReport, TValue>> expression, ReportPropertyDescriptor<TValue> propertyDescriptor)
        {
            string propertyName = PropertyNameHelper.GetPropertyName(expression);
            SetPropertyDescriptor(propertyName, propertyDescriptor);
        }

        protected static TimeZoneManager TimeZoneManager => TimeZoneManager.Instance;

        /// <summary>
        /// Conversion of dateTime which is in server timezone into client timezone
        /// </summary>
        /// <param name="dateTime">Date to be converted to the client timezone</param>
        /// <returns>Date converted to the client timezone</returns>
        protected static DateTime GetLocalDateTime(DateTime dateTime)
        {
            return TimeZoneManager.GetLocal(dateTime);
        }
    }
}
