// Stand-in for DevExpress.DataAccess.Sql.SelectQuery (DevExpress reporting suite, not served).
namespace DevExpress.DataAccess.Sql
{
    public class SelectQuery : SqlQuery
    {
        public System.Collections.Generic.List<Column> Columns { get; } = new System.Collections.Generic.List<Column>();
        public System.Collections.Generic.List<Table> Tables { get; } = new System.Collections.Generic.List<Table>();
    }
}
