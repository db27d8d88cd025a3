// Stand-in for Fdt.Dtm.DataAccess.DataSourceChangedHandler of the FDT 2 standard: raised when the
// data source shown by a DTM changes.
using System;

namespace Fdt.Dtm.DataAccess
{
    public delegate void DataSourceChangedHandler(Object sender, DataSource dataSource);
}
