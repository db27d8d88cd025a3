// Stand-in for SydaRio.DtmManager.Parameter.Groups.IParameterGroup of the outside DTM framework: a
// labelled group of the parameters of a parameter model, reached by their ids.
using System.Collections.Generic;
using SydaRio.DtmManager.Globalization;
using SydaRio.DtmManager.Parameter.Interfaces;

namespace SydaRio.DtmManager.Parameter.Groups
{
    public interface IParameterGroup
    {
        string Id { get; }

        TextToken Label { get; set; }

        IParameterAccess ParameterAccess { get; }

        IEnumerable<IParameter> Parameters { get; }

        void AddParameter(string parameterId);
    }
}
