/*
 * Abstract base for per-column condition value converters. By default it passes text through
 * unchanged, accepts any value and gives no tooltip, so each subclass overrides only what its type
 * needs.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.ConditionTypeConverters
{
    internal abstract class BaseConditionTypeConverter
    {
        /// <summary>
        /// Each subclass supplies the grid editor used to enter this column's value.
        /// </summary>
        public abstract RepositoryItem CreateColumnEditor();
        public virtual string GetRuleColumnValue(string value)
        {
            return value;
        }

        public virtual object GetControlColumnValue(string value, List<string> errors)
        {
            return value;
        }

        public virtual bool Check(string value)
        {
            return true;
        }

        public virtual string GetTooltip()
        {
            return null;
        }
    }
}
