// Stand-in for DevExpress.DataAccess.ObjectBinding.ObjectDataSource (DevExpress reporting suite, not served).
namespace DevExpress.DataAccess.ObjectBinding
{
    public class ObjectDataSource : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
    {
        public ObjectDataSource() { }
        public ObjectDataSource(System.ComponentModel.IContainer container) { container?.Add(this); }
        /// <summary>Type of the bound objects; null binds nothing, so the report prints its detail once.</summary>
        public object DataSourceType { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
