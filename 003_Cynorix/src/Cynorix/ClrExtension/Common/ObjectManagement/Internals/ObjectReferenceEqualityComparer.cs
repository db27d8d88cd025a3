using System.Collections.Generic;
using Cynorix.ClrExtension.Common.Messages;

namespace Cynorix.ClrExtension.Common.ObjectManagement.Internals
{
    /// <summary>
    /// Compares references by id alone: the interface name of one object may be spelled with
    /// another assembly version on the other side (another CLR), and still means the same entry.
    /// </summary>
    internal class ObjectReferenceEqualityComparer : IEqualityComparer<ObjectReference>
    {
        public bool Equals(ObjectReference x, ObjectReference y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            return x.Id == y.Id;
        }

        public int GetHashCode(ObjectReference obj)
        {
            return obj.Id.GetHashCode();
        }
    }
}
