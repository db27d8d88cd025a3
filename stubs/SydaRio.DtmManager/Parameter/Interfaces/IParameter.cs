// Stand-in for SydaRio.DtmManager.Parameter.Interfaces.IParameter of the outside DTM framework: one
// parameter of a DTM's parameter model, named by its id, with its current value.
namespace SydaRio.DtmManager.Parameter.Interfaces
{
    public interface IParameter
    {
        string Id { get; }

        object ValueObject { get; set; }

        IParameter Clone();
    }
}
