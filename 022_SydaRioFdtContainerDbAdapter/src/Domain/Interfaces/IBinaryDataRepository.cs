using SydaRio.FdtContainer.DbAdapter.Database;

namespace SydaRio.FdtContainer.DbAdapter.Domain.Interfaces
{
    /// <summary>
    /// Repository of the binary data chunks.
    /// </summary>
    public interface IBinaryDataRepository : IRepository<BinaryData>
    {
    }
}
