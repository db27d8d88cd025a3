// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart.Graphics), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart.Graphics
{
    /// <summary>A point in 3D space.</summary>
    public struct Point3d
    {
        public Point3d(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
    }
}
