/*
 * Repository over the BinaryData set of an FDTContext; it inherits every operation from
 * Repository<BinaryData> and adds the IBinaryDataRepository contract.
 */
using SydaRio.FdtContainer.DbAdapter.Database;
using SydaRio.FdtContainer.DbAdapter.Domain.Interfaces;
using SydaRio.FdtContainer.DbAdapter.Infrastructure.Context;

namespace SydaRio.FdtContainer.DbAdapter.Infrastructure.Repository
{
    public class BinaryDataRepository : Repository<BinaryData>, IBinaryDataRepository
    {
        public BinaryDataRepository(FDTContext context)
            : base(context)
        {
        }
      
    }
}
