// Stand-in for the parameter access of the outside DTM framework: finds a parameter by its id.
using SydaRio.DtmManager.Parameter.Interfaces;

namespace SydaRio.DtmManager.Parameter.Groups
{
    public interface IParameterAccess
    {
        IParameter GetParameter(string parameterId);
    }
}
