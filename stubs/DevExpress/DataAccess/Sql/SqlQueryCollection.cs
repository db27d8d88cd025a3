// Stand-in for DevExpress.DataAccess.Sql.SqlQueryCollection (DevExpress reporting suite, not served).
namespace DevExpress.DataAccess.Sql
{
    public class SqlQueryCollection : System.Collections.Generic.List<SqlQuery>
    {
    }
}
