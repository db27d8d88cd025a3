// Stand-in for C1.Win.C1Ribbon.VisualStyle of ComponentOne C1Ribbon: the look of a ribbon form.
namespace C1.Win.C1Ribbon
{
    public enum VisualStyle
    {
        Custom,
        Office2007Blue,
        Office2010Blue,
        Windows7
    }
}
