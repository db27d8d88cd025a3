// Stand-in for Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations.DtmOperationContext of the DTM
// Common Component: what a started operation's action is handed: its name and cancellation token.
namespace Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations
{
    public class DtmOperationContext
    {
        public DtmOperationContext(string name, DtmOperationCancellationToken cancellationToken)
        {
            Name = name;
            CancellationToken = cancellationToken;
        }

        public string Name { get; private set; }

        public DtmOperationCancellationToken CancellationToken { get; private set; }
    }
}
