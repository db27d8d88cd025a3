// Stand-in for DevExpress.XtraReports.UI.ExpressionBinding (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    public class ExpressionBinding
    {
        public ExpressionBinding(string eventName, string propertyName, string expression) { EventName = eventName; PropertyName = propertyName; Expression = expression; }
        public string EventName { get; }
        public string PropertyName { get; }
        /// <summary>"?Name" reads a report parameter, "[Field]" a member of the current data row.</summary>
        public string Expression { get; }
    }
}
