// Stand-in for SydaRio.DtmManager.Parameter.OpenTransaction of the outside DTM framework: whether a
// save runs inside a data transaction the frame opened; Undefined leaves it to the framework.
namespace SydaRio.DtmManager.Parameter
{
    public enum OpenTransaction
    {
        Undefined,
        Yes,
        No
    }
}
