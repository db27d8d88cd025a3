// Stand-in for the group access of the outside DTM framework's parameter model: creates and finds
// the parameter groups of a model by id.
using System.Collections.Generic;
using System.Linq;

namespace SydaRio.DtmManager.Parameter.Groups
{
    public class ParameterGroupAccess
    {
        private readonly IParameterAccess _model;
        private readonly List<ParameterGroup> _groups = new List<ParameterGroup>();

        public ParameterGroupAccess(IParameterAccess model)
        {
            _model = model;
        }

        public IEnumerable<IParameterGroup> Groups
        {
            get { return _groups; }
        }

        public IParameterGroup CreateGroup(string groupId)
        {
            var group = new ParameterGroup(groupId, _model);
            _groups.Add(group);
            return group;
        }

        public IParameterGroup GetGroup(string groupId)
        {
            return _groups.FirstOrDefault(group => group.Id == groupId);
        }

        internal ParameterGroupAccess CopyFor(IParameterAccess model)
        {
            var copy = new ParameterGroupAccess(model);
            copy._groups.AddRange(_groups.Select(group => group.CopyFor(model)));
            return copy;
        }
    }
}
