// Stand-in for Fdt.Dtm.IStaticFunction of the FDT 2 standard: a DTM function that runs without
// a DTM instance; nothing of it is called by the code.
namespace Fdt.Dtm
{
    public interface IStaticFunction
    {
    }
}
