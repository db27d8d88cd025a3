// Stand-in for the function service of the DTM Common Component: the DTM's executable functions by
// id, and the events the DTM business logic sends to its open user interfaces.
using System;
using System.Collections.Generic;
using Fdt.Dtm;
using Fdt.Dtm.Functions;

namespace SydaRio.DtmManager.FdtIntegration
{
    public class DtmFunctions
    {
        private readonly Dictionary<int, ExecutableFunction> _functions = new Dictionary<int, ExecutableFunction>();

        /// <summary>Raised for every event sent to the user interfaces.</summary>
        public event EventHandler<DtmEventMessage> UiFunctionEventSent;

        /// <summary>Raised when the DTM asks the frame to read its function list again.</summary>
        public event EventHandler FunctionsChanged;

        public void AddFunction(int functionId, ExecutableFunction function)
        {
            _functions[functionId] = function;
        }

        public ExecutableFunction GetFunction(int functionId)
        {
            ExecutableFunction function;
            return _functions.TryGetValue(functionId, out function) ? function : null;
        }

        public void SendUiFunctionEvent(DtmEventMessage eventData)
        {
            var handler = UiFunctionEventSent;
            if (handler != null)
            {
                handler(this, eventData);
            }
        }

        internal void Refresh()
        {
            var handler = FunctionsChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
