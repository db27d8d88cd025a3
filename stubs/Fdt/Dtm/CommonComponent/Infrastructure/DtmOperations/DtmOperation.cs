// Stand-in for Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations.DtmOperation of the DTM Common
// Component: a named piece of work handed to the component's operation service to run.
using System;

namespace Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations
{
    public class DtmOperation : ManualDtmOperation
    {
        private readonly Action<DtmOperationContext> _action;

        public DtmOperation(string name, Action<DtmOperationContext> action)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            Name = name;
            _action = action;
        }

        public string Name { get; private set; }

        /// <summary>
        /// Runs the action and ends the operation with its outcome.
        /// </summary>
        internal void Run()
        {
            try
            {
                _action(new DtmOperationContext(Name, CancellationToken));
                SetCompleted();
            }
            catch (Exception ex)
            {
                SetException(ex);
            }
        }
    }
}
