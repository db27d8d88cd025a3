// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
using GrapeCity.ActiveReports.Chart.Graphics;

namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>Light source of 3D charts; flat charts ignore it.</summary>
    public class Light
    {
        public Light(Point3d source, LightType type, float ambient)
        {
            Source = source;
            Type = type;
            Ambient = ambient;
        }

        public Point3d Source { get; set; }
        public LightType Type { get; set; }
        public float Ambient { get; set; }
    }
}
