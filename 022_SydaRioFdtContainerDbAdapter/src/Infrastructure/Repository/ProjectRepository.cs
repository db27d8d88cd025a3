/*
 * Repository for Project entities over an FDTContext, inheriting every operation from the generic
 * base and exposing IProjectRepository.
 */
using SydaRio.FdtContainer.DbAdapter.Database;
using SydaRio.FdtContainer.DbAdapter.Domain.Interfaces;
using SydaRio.FdtContainer.DbAdapter.Infrastructure.Context;

namespace SydaRio.FdtContainer.DbAdapter.Infrastructure.Repository
{
    public class ProjectRepository : Repository<Project>, IProjectRepository
    {
         public ProjectRepository(FDTContext context)
            : base(context)
        {
        }
    }
}
