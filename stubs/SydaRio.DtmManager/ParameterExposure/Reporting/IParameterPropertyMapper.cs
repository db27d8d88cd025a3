// Stand-in for SydaRio.DtmManager.ParameterExposure.Reporting.IParameterPropertyMapper of the outside DTM framework: turns
// a parameter into the texts a report shows for it.

using SydaRio.DtmManager.Parameter.Interfaces;

namespace SydaRio.DtmManager.ParameterExposure.Reporting
{
    public interface IParameterPropertyMapper
    {
        string GetLabel(IParameter parameter);

        string GetValue(IParameter parameter);

        string GetUnit(IParameter parameter);
    }
}
