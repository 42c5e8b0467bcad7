/*
 * Turns server error text into exceptions and readable messages. The error code is read from the
 * first bracketed part of the server text, and an optional detail comes from the parenthesised
 * part after it. The message template for the code comes from ServerLogicErrors. Named parameters
 * replace "#name#" placeholders in that template.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.BizLogic {
    public static class LogicErrorUtils {
        /// <summary>
        /// A parameter named "count" matches the text "#count#" in a template.
        /// </summary>
        private const string PLACEHOLDER = "#{0}#";

        /// <summary>
        /// For "text [CODE] (detail)" the code is "CODE". The template for that code is formatted
        /// with "detail" as {0}, except for QUERY_TIMED_OUT_ON_WAITING, where the server method
        /// name is used instead.
        /// </summary>
        public static TorsatraException GetExceptionByServerException(ServerException serverException) {
            string message = serverException.ServerMessage;
            string errCode = ParseErrorCode(message);
            
            return new ServerLogicException(string.Format(TransportLayer.ServerLogicErrors.GetMessage(errCode),
                    (errCode == "QUERY_TIMED_OUT_ON_WAITING") ? serverException.MethodName : GetSpecifyErrorText(message)), errCode);
        }


        public static IReadOnlyList<string> GetErrors(IReadOnlyList<BLLogicError> logicErrors) {
            return logicErrors.Select(GetError).ToList();
        }

        public static string GetError(BLLogicError logicError) {
            // Parameter names come from dictionary keys in BLLogicError, so they are unique here.
            var logicErrorParameters = logicError.Parameters.ToDictionary(logicErrorParameter => logicErrorParameter.Name,
                logicErrorParameter => logicErrorParameter.Value);
            return GetError(logicError.Code, logicErrorParameters);
        }

        public static string GetError(string code, IReadOnlyDictionary<string, object> parameters) {
            var message = TransportLayer.ServerLogicErrors.GetMessage(code);
            // With no parameters, the template is returned unchanged.
            if (parameters.Any()) {
                foreach (var keyValuePair in parameters) {
                    var logicErrorParameter = string.Format(PLACEHOLDER, keyValuePair.Key); 
                    // Replaces every occurrence of the placeholder. A null parameter value throws
                    // on ToString.
                    message = message.Replace(logicErrorParameter, keyValuePair.Value.ToString());
                }
            }
            return message;
        }

        private static string ParseErrorCode(string message) {
			if (string.IsNullOrEmpty(message))
				throw new System.ArgumentException("message can't be empty");
		                                       	
            // For "E [X1] t", index1 is 3 and index2 is 5, so the result is "X1". Without a
            // closing bracket, index2 is -1 and Substring throws.
            int index1 = message.IndexOf("[")+1;
            int index2 = message.IndexOf("]");
// ReSharper disable SuggestUseVarKeywordEvident
            string result = message.Substring(index1, index2 - index1);
// ReSharper restore SuggestUseVarKeywordEvident
            return result;
        }

        private static string GetSpecifyErrorText(string message) {
			if (string.IsNullOrEmpty(message))
				throw new System.ArgumentException("message can't be empty");
		                                       	
            int closeBracketIndex = message.IndexOf("]", message.IndexOf("["));
            int textStart = message.IndexOf("(", closeBracketIndex);
            // Returns null when there is no parenthesised detail. string.Format then renders {0}
            // as empty.
            if (textStart == -1)
                return null;
            textStart++;
            int textEnd = message.IndexOf(")", textStart);
            if (textEnd == -1)
                return null;
            // Takes the text between the parentheses and passes it through Converters.ToWinText.
            return Converters.ToWinText(message.Substring(textStart, textEnd - textStart));
        }
    }
}
