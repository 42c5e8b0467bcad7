/*
 * Multi-line text editor: the parameterless constructor gives a read-only viewer without
 * validation, the validity-data one an editable memo.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	internal class MemoStringGUIConverter : BaseStringGUIConverter<MemoEdit>
	{
		public MemoStringGUIConverter()
			: this(null, true) {}

		public MemoStringGUIConverter(ValidityData validityData)
			: this(validityData, false) {}

		private MemoStringGUIConverter(ValidityData validityData, bool isReadonly)
			: base(new MemoEdit(), validityData, isReadonly) {}

		public override object Value
		{
			get => base.Value;
			// Only string values have their line endings normalised; other values pass through
			// unchanged.
			set => base.Value = value is string ? StringUtils.ReplaceEndsOfLines((string)value) : value;
		}
	}
}
