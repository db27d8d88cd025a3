// Stand-in for DevExpress.DataAccess.Sql.Table (DevExpress reporting suite, not served).
namespace DevExpress.DataAccess.Sql
{
    public class Table
    {
        public string Name { get; set; }
    }
}
