/*
 * Holds one named parameter of a transport logic error.
 */
namespace Com.Torsatra.ServiceManager.BizLogic {
    public class BLLogicErrorParameter {
        public BLLogicErrorParameter(TransportLayer.TLogicErrorParameter logicErrorParameter) {
            Name = logicErrorParameter.name;
            Value = logicErrorParameter.value;
        }

        public string Name { get; }

        public object Value { get; }

        public string GetFormatValue() {
            // Returns null when the value is null.
            return Value?.ToString();
        }
    }
}
