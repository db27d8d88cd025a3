/*
 * Repository for DTM entities; it adds nothing to Repository<DTM> except implementing
 * IDTMRepository over the given context.
 */
using SydaRio.FdtContainer.DbAdapter.Database;
using SydaRio.FdtContainer.DbAdapter.Domain.Interfaces;
using SydaRio.FdtContainer.DbAdapter.Infrastructure.Context;
namespace SydaRio.FdtContainer.DbAdapter.Infrastructure.Repository
{
    public class DTMRepository: Repository<DTM>, IDTMRepository
    {
        public DTMRepository(FDTContext context)
            : base(context)
        {
        }
    }
}
