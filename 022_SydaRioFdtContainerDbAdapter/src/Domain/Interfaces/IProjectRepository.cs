using SydaRio.FdtContainer.DbAdapter.Database;

namespace SydaRio.FdtContainer.DbAdapter.Domain.Interfaces
{
    /// <summary>
    /// Repository of the project rows.
    /// </summary>
    public interface IProjectRepository : IRepository<Project>
    {
    }
}
