/*
 * Holds report objects as rows of a DataTable and maps each row back to its BLBase object.
 * InitFormatTable builds the columns from the property descriptors, so it must run before
 * AddObjects, which fills one row per object. ApplyData later rewrites every cell from the same
 * mapped objects. Each cell value passes through the descriptor's value formatter when it has one,
 * otherwise through ConvertValue. Columns are read-only except the selection column, and ApplyData
 * lifts that flag only while it writes.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
	public class ReportData : BaseReportData
	{
		/// <summary>
		/// Maps each row added by AddObjects to its object. GetObject throws KeyNotFoundException
		/// for any row not in the map.
		/// </summary>
		private readonly IDictionary<DataRow, BLBase> objects;

		public ReportData(Type typeObject, IReadOnlyList<IServer> servers, INavigationService navigationService, ISessionEnvironment sessionEnvironment)
			: base(typeObject, servers, navigationService, sessionEnvironment)
		{
			objects = new Dictionary<DataRow, BLBase>();
			DataTable = new DataTable();
		}

		public DataTable DataTable { get; }

		/// <summary>
		/// True once at least one row exists.
		/// </summary>
		public bool IsFillTable => DataTable.Rows.Count != 0;

		public BLBase GetObject(DataRow dataRow)
		{
			return objects[dataRow];
		}

		public void ApplyData()
		{
			// BeginLoadData suspends notifications and constraints while every cell is rewritten.
			// The finally block restores them even if a value fails.
			DataTable.BeginLoadData();
			try
			{
				foreach (DataRow row in DataTable.Rows)
				{
					BLBase blBase = objects[row];
					foreach (DataColumn column in DataTable.Columns)
					{
						string columnName = column.ColumnName;
						PropDescWrapper descWrapper = PropertyDescriptors[columnName];

						// Columns are read-only between refreshes, so each one is unlocked just
						// for its write and relocked in the finally block.
						SetDataColumnReadonly(column, false);
						try
						{
							SetDataRow(row, descWrapper, GetPropertyDescriptor(columnName), blBase);
						}
						finally
						{
							SetDataColumnReadonly(column, true);
						}
					}
				}
			}
			finally
			{
				DataTable.EndLoadData();
			}
		}

		private static void SetDataColumnReadonly(DataColumn column, bool isReadonly)
		{
			bool isReadonlyColumn = false;
			// The selection column stays writable in every case.
			if (column.ColumnName != SELECTION_COLUMN_NAME)
			{
				isReadonlyColumn = isReadonly;
			}

			column.ReadOnly = isReadonlyColumn;
		}

		public override object ConvertValue(PropDescWrapper desc, object value)
		{
			// A DateTime with zero ticks is stored as DBNull, as is null for a value-type
			// property, because a typed DataColumn rejects a plain null.
			if (value is DateTime && ((DateTime)value).Ticks == 0)
			{
				return DBNull.Value;
			}

			if (value == null && PropDescWrapper.GetInnerType(desc.PropertyType).IsValueType)
			{
				return DBNull.Value;
			}

			return base.ConvertValue(desc, value);
		}

		public void AddObjects(IReadOnlyList<BLBase> objs)
		{
			DataTable.BeginLoadData();
			try
			{
				foreach (BLBase obj in objs)
				{
					// Values are filled before the row is added to the table and the map. If a
					// property read throws, that object leaves neither changed, while objects
					// added earlier stay.
					DataRow row = DataTable.NewRow();

					foreach (PropDescWrapper descWrapper in PropertyDescriptors.Values)
					{
						SetDataRow(row, descWrapper, GetPropertyDescriptor(descWrapper.Name), obj);
					}

					objects.Add(row, obj);
					DataTable.Rows.Add(row);
				}
			}
			finally
			{
				DataTable.EndLoadData();
			}
		}

		private void SetDataRow(DataRow row, PropDescWrapper descWrapper, IPropertyDescriptor propertyDescriptor, object obj)
		{
			object value = descWrapper.GetValue(obj);

			// A formatter turns the value, or its absence through FormatNull, into display text.
			// Both are then wrapped in a formatted object matching the column type chosen in
			// AddFieldToTable.
			var formatter = (IValuePropertyFormatter<object>)propertyDescriptor?.ValueFormatter;
			if (formatter != null)
			{
				object formattedValue = value != null ? formatter.Format(value, obj) : formatter.FormatNull(obj);

				value = FormattedObjectUtils.CreateFormattedObject(descWrapper.PropertyType, value, formattedValue);
			}
			else
			{
				value = ConvertValue(descWrapper, value);
			}

			string descWrapperName = descWrapper.Name;
			row[descWrapperName] = value;
		}

		public void InitFormatTable()
		{
			foreach (PropDescWrapper descWrapper in PropertyDescriptors.Values)
			{
				AddFieldToTable(descWrapper, GetPropertyDescriptor(descWrapper.Name));
			}
		}

		private void AddFieldToTable(PropDescWrapper desc, IPropertyDescriptor propertyDescriptor)
		{
			// The column type mirrors SetDataRow: a formatted-object type when a formatter exists,
			// otherwise the mapped storage type.
			Type propertyType = (IValuePropertyFormatter<object>)propertyDescriptor?.ValueFormatter != null
				? FormattedObjectUtils.GetFormattedObjectGenericType(desc.PropertyType)
				: GetDataColumnType(desc.GetInnerProperty());

			string descName = desc.Name;
			DataColumn dataColumn = DataTable.Columns.Add(descName, propertyType);
			// The caption is the splitter name for splitters, else the descriptor's display text,
			// else the wrapper's display name.
			dataColumn.Caption = desc.IsSplitter ? desc.SplitterName : propertyDescriptor?.GetDisplayText(Servers) ?? desc.DisplayName;
			dataColumn.ReadOnly = descName != SELECTION_COLUMN_NAME;
		}

		private static Type GetDataColumnType(Type propertyType)
		{
			// Multi selectors, and single selectors that are not IComparable, are stored as
			// strings. Image data is stored as byte arrays, and any other type as it is.
			if (typeof(IMultiSelector).IsAssignableFrom(propertyType))
			{
				return typeof(string);
			}
			if (typeof(ISingleSelector).IsAssignableFrom(propertyType) && !typeof(IComparable).IsAssignableFrom(propertyType))
			{
				return typeof(string);
			}
			if (typeof(ImageData).IsAssignableFrom(propertyType))
			{
				return typeof(byte[]);
			}

			return propertyType;
		}

		public virtual void ClearData()
		{
			// Rows and the map are cleared together so no removed row stays mapped.
			DataTable.Rows.Clear();
			objects.Clear();
		}

		public override void Clear()
		{
			ClearData();
			DataTable.Clear();
			base.Clear();
		}
	}
}
