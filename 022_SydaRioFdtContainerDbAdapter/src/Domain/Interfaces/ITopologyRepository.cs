using SydaRio.FdtContainer.DbAdapter.Database;

namespace SydaRio.FdtContainer.DbAdapter.Domain.Interfaces
{
    /// <summary>
    /// Repository of the topology node rows.
    /// </summary>
    public interface ITopologyRepository : IRepository<Topology>
    {
    }
}
