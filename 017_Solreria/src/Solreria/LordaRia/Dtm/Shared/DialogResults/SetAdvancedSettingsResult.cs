/*
 * Converts between a FunctionResult and an HTTP address and port, in either direction. One
 * constructor reads the two strings from the result parameters with Id 0 and Id 1. The other
 * builds a new FunctionResult with the same two ids. So a result built by one constructor can be
 * read back by the other.
 */
#region

using System;
using System.Linq;
using Fdt;
using Fdt.Dtm.Functions;
using Fdt.Dtm.Functions.Csp;

#endregion

namespace Solreria.LordaRia.Dtm.Shared.DialogResults
{
    public class SetAdvancedSettingsResult
    {
        private readonly FunctionResult _functionResult;

        public FunctionResult FunctionResult => _functionResult;

        public string HttpAddress { get; private set; }
        public string HttpPort { get; private set; }


        public SetAdvancedSettingsResult(FunctionResult functionResult)
        {
            // Throws ArgumentException, not ArgumentNullException, both for a null result and for
            // a null parameter list.
            if (functionResult == null || functionResult.ResultParameters == null)
            {
                throw new ArgumentException(@"Invalid function result.", nameof(functionResult));
            }

           
            // FirstOrDefault takes the first argument with a matching Id, so any later duplicate
            // is ignored.
            var httpAddressArg = functionResult.ResultParameters.FirstOrDefault(it => it.Id == 0); 
            var httpPortArg = functionResult.ResultParameters.FirstOrDefault(it => it.Id == 1); 
            if (httpAddressArg  == null || httpPortArg == null)
            {
                throw new ArgumentException(@"Invalid function result.", nameof(functionResult));
            }
            HttpAddress = httpAddressArg.Value;
            HttpPort = httpPortArg.Value;

            _functionResult = functionResult;
        }

        public SetAdvancedSettingsResult(string httpAddress, string httpPort)
        {
            HttpAddress = httpAddress;
            HttpPort = httpPort;

            // The address goes in at Id 0 and the port at Id 1, the same ids the other constructor
            // looks up; null strings are stored without a check.
            _functionResult = new FunctionResult();
            _functionResult.ResultParameters = new FdtList<FunctionArgument>();
            _functionResult.ResultParameters.Add(new FunctionArgument(0,HttpAddress));
            _functionResult.ResultParameters.Add(new FunctionArgument(1, HttpPort));
        }

     
    }
}
