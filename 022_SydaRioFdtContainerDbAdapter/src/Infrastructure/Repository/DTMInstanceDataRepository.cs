/*
 * Repository for DTMInstanceData rows of an FDTContext. All behaviour comes from the generic
 * Repository base, and the class exists to satisfy IDTMInstanceDataRepository.
 */
using SydaRio.FdtContainer.DbAdapter.Database;
using SydaRio.FdtContainer.DbAdapter.Domain.Interfaces;
using SydaRio.FdtContainer.DbAdapter.Infrastructure.Context;

namespace SydaRio.FdtContainer.DbAdapter.Infrastructure.Repository
{
    public class DTMInstanceDataRepository : Repository<SydaRio.FdtContainer.DbAdapter.Database.DTMInstanceData>, IDTMInstanceDataRepository
    {
        public DTMInstanceDataRepository(FDTContext context)
            : base(context)
        {
        }
    }
}
