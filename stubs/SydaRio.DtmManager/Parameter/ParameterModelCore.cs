// Stand-in for SydaRio.DtmManager.Parameter.ParameterModelCore of the outside DTM framework: a set of
// parameters by id with their groups; every parameter also sits in the default group. A working
// copy holds copies of the parameters, so changing it leaves the model as it is.
using System.Collections.Generic;
using System.Linq;
using SydaRio.DtmManager.Globalization;
using SydaRio.DtmManager.Parameter.Groups;
using SydaRio.DtmManager.Parameter.Interfaces;

namespace SydaRio.DtmManager.Parameter
{
    public class ParameterModelCore : IParameterAccess
    {
        private readonly List<IParameter> _parameters = new List<IParameter>();

        public ParameterModelCore()
        {
            GroupAccess = new ParameterGroupAccess(this);
            DefaultParameterGroup = new ParameterGroup(string.Empty, this);
        }

        public ParameterGroupAccess GroupAccess { get; private set; }

        public IParameterGroup DefaultParameterGroup { get; private set; }

        public IEnumerable<IParameter> Parameters
        {
            get { return _parameters; }
        }

        public IParameter GetParameter(string parameterId)
        {
            return _parameters.FirstOrDefault(parameter => parameter.Id == parameterId);
        }

        public ParameterModelCore CreateWorkingCopy()
        {
            var copy = new ParameterModelCore();
            copy._parameters.AddRange(_parameters.Select(parameter => parameter.Clone()));
            copy.GroupAccess = GroupAccess.CopyFor(copy);
            copy.DefaultParameterGroup = ((ParameterGroup)DefaultParameterGroup).CopyFor(copy);
            return copy;
        }

        /// <summary>A token that is translated into the current culture.</summary>
        protected static TextToken T(string token)
        {
            return new TextToken(token, false);
        }

        /// <summary>A constant text that is shown as it is.</summary>
        protected static TextToken C(string text)
        {
            return new TextToken(text, true);
        }

        protected IParameter AddParameter(IParameter parameter)
        {
            _parameters.Add(parameter);
            DefaultParameterGroup.AddParameter(parameter.Id);
            return parameter;
        }
    }
}
