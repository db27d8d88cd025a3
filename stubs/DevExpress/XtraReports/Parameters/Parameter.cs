// Stand-in for DevExpress.XtraReports.Parameters.Parameter (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
        public System.Type Type { get; set; } = typeof(string);
        /// <summary>Designer text of the default value; converted to Type as the Value.</summary>
        public string ValueInfo { get => Value?.ToString(); set => Value = Type == typeof(int) && int.TryParse(value, out var i) ? i : value; }
        public LookUpSettings ValueSourceSettings { get; set; }
    }
}
