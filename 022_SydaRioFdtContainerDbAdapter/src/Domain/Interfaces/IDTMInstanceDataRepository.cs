using SydaRio.FdtContainer.DbAdapter.Database;

namespace SydaRio.FdtContainer.DbAdapter.Domain.Interfaces
{
    /// <summary>
    /// Repository of the DTM instance data rows.
    /// </summary>
    public interface IDTMInstanceDataRepository : IRepository<SydaRio.FdtContainer.DbAdapter.Database.DTMInstanceData>
    {
    }
}
