/*
 * Maps a column's inner type to the number formats CustomExportHelper applies to the field's
 * cells. Dates follow the display format, while money, integers and floating values get fixed
 * patterns. Progress columns get two styles, and any other type gets none.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomExport {
    public static class ExportStylesFactory {
        public static IReadOnlyList<ExportStyle> CreateStyles(PropDescWrapper property, IPropertyDescriptor propertyDescriptor) {
            var type = property.GetInnerProperty();
            return GetExportStyles(property, propertyDescriptor, type).ToList();
        }

        private static IEnumerable<ExportStyle> GetExportStyles(PropDescWrapper property, IPropertyDescriptor propertyDescriptor, System.Type type) {
            // Only the first matching branch runs, so each type yields one style, except for the
            // progress case.
            if (typeof(System.DateTime).IsAssignableFrom(type)) {
                yield return GetDataTimeStyle(property);
            }
            else if (typeof(IMoney).IsAssignableFrom(type)) 
                yield return new ExportStyle { Format = "0.00##" };
            
            else if (typeof(int).IsAssignableFrom(type) || typeof(long).IsAssignableFrom(type)) 
                yield return new ExportStyle { Format = "###0" };
            
            else if (typeof(double).IsAssignableFrom(type) || typeof(decimal).IsAssignableFrom(type)) 
                yield return new ExportStyle { Format = "0.0#" };
            
            else if (propertyDescriptor?.ProgressValueFormatter != null) {
                // The blank first style is skipped by SetCellStyle, and the format 0. goes to the
                // field's next cell.
                yield return new ExportStyle();
                yield return new ExportStyle { Format = "0." };
            }
        }

        private static ExportStyle GetDataTimeStyle(PropDescWrapper property) {
            string displayFormat = property.DisplayFormat;
            // A missing display format falls back to the day.month.year pattern.
            string format = !string.IsNullOrEmpty(displayFormat) ? GetDateTimeFormat(displayFormat) : "dd.MM.yyyy";
            return new ExportStyle { Format = format };
        }

        /// <summary>
        /// The standard G, g and d codes become fixed day-first patterns; any other display format
        /// is passed through to the sheet unchanged.
        /// </summary>
        private static string GetDateTimeFormat(string displayFormat) {
            switch (displayFormat) {
                case "G":
                    return "dd.MM.yyyy HH:mm:ss";

                case "g":
                    return "dd.MM.yyyy HH:mm";

                case "d":
                    return "dd.MM.yyyy";

                default:
                    return displayFormat;
            }
        }
    }
}
