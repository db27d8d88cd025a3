// Stand-in for DevExpress.DataAccess.Sql.SqlDataSource (DevExpress reporting suite, not served).
namespace DevExpress.DataAccess.Sql
{
    public class SqlDataSource : System.ComponentModel.Component
    {
        public SqlDataSource() { }
        public SqlDataSource(System.ComponentModel.IContainer container) { container?.Add(this); }
        /// <summary>Name of a connection string of the host; the stand-in holds the query definition only and opens no connection.</summary>
        public string ConnectionName { get; set; }
        public string Name { get; set; }
        public SqlQueryCollection Queries { get; } = new SqlQueryCollection();
        public string ResultSchemaSerializable { get; set; }
    }
}
