// Stand-in for DevExpress.XtraCharts.XYDiagram (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class XYDiagram : Diagram
    {
        public AxisX AxisX { get; } = new AxisX();
        public AxisY AxisY { get; } = new AxisY();
        /// <summary>
        /// Only the first secondary axis in each direction is scaled and drawn.
        /// </summary>
        public SecondaryAxisXCollection SecondaryAxesX { get; } = new SecondaryAxisXCollection();
        public SecondaryAxisYCollection SecondaryAxesY { get; } = new SecondaryAxisYCollection();
        public XYDiagramDefaultPane DefaultPane { get; } = new XYDiagramDefaultPane();
        public RectangleIndents Margins { get; } = new RectangleIndents();
        public XYDiagramPaneLayout PaneLayout { get; } = new XYDiagramPaneLayout();
    }
}
