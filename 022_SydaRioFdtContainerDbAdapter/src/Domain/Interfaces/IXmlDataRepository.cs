using SydaRio.FdtContainer.DbAdapter.Database;

namespace SydaRio.FdtContainer.DbAdapter.Domain.Interfaces
{
    /// <summary>
    /// Repository of the XML data chunks.
    /// </summary>
    public interface IXmlDataRepository : IRepository<XmlData>
    {
    }
}
