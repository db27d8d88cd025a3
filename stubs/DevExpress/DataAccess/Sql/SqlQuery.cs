// Stand-in for DevExpress.DataAccess.Sql.SqlQuery (DevExpress reporting suite, not served).
namespace DevExpress.DataAccess.Sql
{
    public class SqlQuery
    {
        public string Name { get; set; }
    }
}
