// Stand-in for Fdt.Dtm.CommonComponent.Contract.Configuration.DatasetFormatId of the DTM Common
// Component: the id of a DTM's data set format; the id text is read as a Guid.
using System;

namespace Fdt.Dtm.CommonComponent.Contract.Configuration
{
    public class DatasetFormatId
    {
        public DatasetFormatId(String id)
        {
            this.Id = new Guid(id);
        }

        public Guid Id { get; private set; }
    }
}
