/*
 * Converts between a function result and a Canceled flag stored as result argument 0: one
 * constructor reads the flag from an existing result and keeps that result, and the other builds a
 * fresh result holding only that argument.
 */
using System;
using System.Globalization;
using System.Linq;
using Fdt;
using Fdt.Dtm.Functions;

namespace Solreria.LordaRia.Dtm.Shared
{
    /// <summary>
    /// Lists the result arguments of NetworkSettingsUI.
    /// </summary>
    public class NetworkSettingsUIResult
    {
        private FunctionResult _functionResult;

        public NetworkSettingsUIResult(FunctionResult functionResult)
        {
            if (functionResult == null || functionResult.ResultParameters == null)
            {
                throw new ArgumentException("Invalid function result.", "functionResult");
            }

            // The first argument with Id 0 wins if several exist; a result with none at all is
            // rejected.
            FunctionArgument canceledArgument = functionResult.ResultParameters.FirstOrDefault(it => it.Id == 0);
            if (canceledArgument == null)
            {
                throw new ArgumentException("Invalid function result.", "functionResult");
            }

            Canceled = Convert.ToBoolean(canceledArgument.Value, CultureInfo.InvariantCulture);

            _functionResult = functionResult;
        }

        public NetworkSettingsUIResult(bool canceled)
        {
            Canceled = canceled;
            _functionResult = new FunctionResult();
            _functionResult.ResultParameters = new FdtList<FunctionArgument>();
            // Invariant culture writes "True" or "False", the text the other constructor parses
            // back.
            _functionResult.ResultParameters.Add(new FunctionArgument(0, Convert.ToString(Canceled, CultureInfo.InvariantCulture)));
        }

        public bool Canceled { get; private set; }

        public FunctionResult FunctionResult
        {
            get { return _functionResult; }
        }
    }
}
