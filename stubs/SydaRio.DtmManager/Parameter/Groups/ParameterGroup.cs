// Stand-in for the parameter group of the outside DTM framework's parameter model: holds the ids of
// its parameters in the order they were added and looks them up in the model.
using System;
using System.Collections.Generic;
using System.Linq;
using SydaRio.DtmManager.Globalization;
using SydaRio.DtmManager.Parameter.Interfaces;

namespace SydaRio.DtmManager.Parameter.Groups
{
    public class ParameterGroup : IParameterGroup
    {
        private readonly IParameterAccess _model;
        private readonly List<string> _parameterIds = new List<string>();

        public ParameterGroup(string id, IParameterAccess model)
        {
            Id = id;
            _model = model;
            ParameterAccess = new GroupParameterAccess(this);
        }

        public string Id { get; private set; }

        public TextToken Label { get; set; }

        public IParameterAccess ParameterAccess { get; private set; }

        public IEnumerable<IParameter> Parameters
        {
            get { return _parameterIds.Select(id => _model.GetParameter(id)); }
        }

        /// <summary>
        /// The parameter must already be in the model.
        /// </summary>
        public void AddParameter(string parameterId)
        {
            if (_model.GetParameter(parameterId) == null)
            {
                throw new ArgumentException("Unknown parameter: " + parameterId, "parameterId");
            }

            _parameterIds.Add(parameterId);
        }

        internal ParameterGroup CopyFor(IParameterAccess model)
        {
            var copy = new ParameterGroup(Id, model) { Label = Label };
            copy._parameterIds.AddRange(_parameterIds);
            return copy;
        }

        private class GroupParameterAccess : IParameterAccess
        {
            private readonly ParameterGroup _group;

            public GroupParameterAccess(ParameterGroup group)
            {
                _group = group;
            }

            public IParameter GetParameter(string parameterId)
            {
                return _group._parameterIds.Contains(parameterId) ? _group._model.GetParameter(parameterId) : null;
            }
        }
    }
}
