using SydaRio.FdtContainer.DbAdapter.Database;

namespace SydaRio.FdtContainer.DbAdapter.Domain.Interfaces
{
    /// <summary>
    /// Repository of the DTM rows.
    /// </summary>
    public interface IDTMRepository : IRepository<DTM>
    {
    }
}
