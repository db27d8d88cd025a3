/*
 * Repository for Topology entities; all operations come from Repository<Topology>, and it adds the
 * ITopologyRepository contract.
 */
using SydaRio.FdtContainer.DbAdapter.Database;
using SydaRio.FdtContainer.DbAdapter.Domain.Interfaces;
using SydaRio.FdtContainer.DbAdapter.Infrastructure.Context;

namespace SydaRio.FdtContainer.DbAdapter.Infrastructure.Repository
{
    public class TopologyRepository : Repository<Topology>, ITopologyRepository
    {
        public TopologyRepository(FDTContext context)
            : base(context)
        {
        } 
    }
}
