// Stand-in for DevExpress.DataAccess.Sql.ColumnExpression (DevExpress reporting suite, not served).
namespace DevExpress.DataAccess.Sql
{
    public class ColumnExpression
    {
        public string ColumnName { get; set; }
        public Table Table { get; set; }
    }
}
