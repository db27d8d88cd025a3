// Stand-in for SydaRio.DtmManager.ParameterExposure.ParameterState of the outside DTM framework:
// the edit state of an exposed parameter. The project's files only carry the value along and
// name none of its members, so none is defined here.
using System.Runtime.Serialization;

namespace SydaRio.DtmManager.ParameterExposure
{
    [DataContract]
    public enum ParameterState
    {
    }
}
