// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
namespace C1.Win.C1Chart
{
    public enum LinePatternEnum
    {
        None,
        Solid,
        Dot
    }
}
