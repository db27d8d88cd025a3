/*
 * Log sink tracing a function's entry and exit with formatted arguments, plus single parameter and
 * variable values, each tagged with the function name.
 */
namespace CommonServices
{
	public interface IFunctionLog
	{
		void FunctionBegins(string v_FunctionName);
		void FunctionBegins(string v_FunctionName, string v_ParameterFormat, params object[] args);
		void FunctionParameter(string v_FunctionName, string v_ParameterName, string v_ParameterValue);
		void FunctionVariable(string v_FunctionName, string v_VariableName, string v_VariableValue);
		void FunctionEnd(string v_FunctionName);
		void FunctionEnd(string v_FunctionName, string v_ParameterFormat, params object[] args);
	}
}
