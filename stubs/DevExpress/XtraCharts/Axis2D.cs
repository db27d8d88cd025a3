// Stand-in for DevExpress.XtraCharts.Axis2D (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    /// <summary>An axis of an XY diagram: title, grid and fixed range.</summary>
    public class Axis2D
    {
        public string Name { get; set; }
        public AxisAlignment Alignment { get; set; }
        public AxisTitle Title { get; } = new AxisTitle();
        public AxisLabel Label { get; } = new AxisLabel();
        public Tickmarks Tickmarks { get; } = new Tickmarks();
        public GridLines GridLines { get; } = new GridLines();
        public string VisibleInPanesSerializable { get; set; }
        public int MinorCount { get; set; } = 2;
        public QualitativeScaleOptions QualitativeScaleOptions { get; } = new QualitativeScaleOptions();
        public DateTimeScaleOptions DateTimeScaleOptions { get; } = new DateTimeScaleOptions();
        public VisualRange VisualRange { get; } = new VisualRange();
        public WholeRange WholeRange { get; } = new WholeRange();
    }
}
