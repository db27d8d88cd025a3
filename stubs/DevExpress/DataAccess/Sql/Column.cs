// Stand-in for DevExpress.DataAccess.Sql.Column (DevExpress reporting suite, not served).
namespace DevExpress.DataAccess.Sql
{
    public class Column
    {
        public ColumnExpression Expression { get; set; }
    }
}
