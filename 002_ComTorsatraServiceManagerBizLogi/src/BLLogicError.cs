/*
 * Wraps a transport logic error as its code plus a parameter lookup keyed by parameter name.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic {
    public class BLLogicError {
        private readonly IReadOnlyDictionary<string, BLLogicErrorParameter> parametersByCodes;

        public BLLogicError(TransportLayer.TLogicError logicError) {
            Code = logicError.code;
            // A null parameter list gives an empty dictionary. Duplicate parameter names make
            // ToDictionary throw ArgumentException.
            parametersByCodes = logicError.parameters?.ToDictionary(logicErrorParameter => logicErrorParameter.name, logicErrorParameter =>
                new BLLogicErrorParameter(logicErrorParameter)) ?? new Dictionary<string, BLLogicErrorParameter>();
        }

        public string Code { get; }

        /// <summary>
        /// Builds a new list on each call from the dictionary values.
        /// </summary>
        public IReadOnlyList<BLLogicErrorParameter> Parameters => parametersByCodes.Values.ToList();

        /// <summary>
        /// Rejects a blank name, then an unknown name, then casts. The cast throws when the stored
        /// value is not a T, or is null while T is a value type.
        /// </summary>
        public T GetParameter<T>(string name) {
            if(string.IsNullOrWhiteSpace(name)) {
                throw new TorsatraException($"{nameof(name)} can't be empty or null");
            }
            if(!parametersByCodes.ContainsKey(name)) {
                throw new TorsatraException("Unsupported server logic error parameter: " + name);
            }
            return (T)parametersByCodes[name].Value;
        }
    }
}
