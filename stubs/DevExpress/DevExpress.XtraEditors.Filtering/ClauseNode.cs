// Stand-in for the DevExpress type DevExpress.XtraEditors.Filtering.ClauseNode (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>A clause of the filter control's tree: a property, an operation and the values it takes.</summary>
    public class ClauseNode : Node, IClauseNode
    {
        private readonly List<CriteriaOperator> additionalOperands = new List<CriteriaOperator>();

        public ClauseType Operation { get; set; }

        public OperandProperty FirstOperand { get; set; }

        /// <summary>The property the clause tests.</summary>
        public IBoundProperty Property { get; set; }

        public IList<CriteriaOperator> AdditionalOperands => additionalOperands;

        /// <summary>Sets the value at <paramref name="index"/>, adding operands up to it.</summary>
        public void ChangeValue(int index, object value)
        {
            while (additionalOperands.Count <= index) additionalOperands.Add(new OperandValue());
            additionalOperands[index] = value as CriteriaOperator ?? new OperandValue(value);
        }

        /// <summary>Makes the operand count fit the operation: none for null tests, two for between, one else.</summary>
        public void ValidateAdditionalOperands()
        {
            var count = GetOperandCount(Operation);
            if (count < 0) return;
            while (additionalOperands.Count > count) additionalOperands.RemoveAt(additionalOperands.Count - 1);
            while (additionalOperands.Count < count) additionalOperands.Add(new OperandValue());
        }

        /// <summary>Drops empty operands of a list operation and checks the count of the others.</summary>
        public void UpdateAdditionalOperands()
        {
            if (Operation == ClauseType.AnyOf || Operation == ClauseType.NoneOf)
            {
                var values = additionalOperands.Where(o => !(o is OperandValue v) || v.Value != null).ToList();
                additionalOperands.Clear();
                additionalOperands.AddRange(values.Count == 0 ? new CriteriaOperator[] { new OperandValue() } : values);
            }
            else
            {
                ValidateAdditionalOperands();
            }
        }

        private static int GetOperandCount(ClauseType operation)
        {
            switch (operation)
            {
                case ClauseType.IsNull:
                case ClauseType.IsNotNull:
                case ClauseType.IsNullOrEmpty:
                case ClauseType.IsNotNullOrEmpty:
                    return 0;
                case ClauseType.Between:
                case ClauseType.NotBetween:
                    return 2;
                case ClauseType.AnyOf:
                case ClauseType.NoneOf:
                    return -1;
                default:
                    return operation >= ClauseType.IsBeyondThisYear ? 0 : 1;
            }
        }
    }
}
