/*
 * Specializes a data component container for COMServerClient items, defaulting its component type
 * and adding a typed indexer over the non-generic IList view.
 */
using System;
using System.Collections.Generic;

namespace CommonServices.InteropServices
{
    public class COMServerClientContainer : CommonServices.Enterprise.Data.DataComponentContainer
    {
        public COMServerClientContainer() : base(typeof(COMServerClient)) { }

        public COMServerClientContainer(object owner) : this(typeof(COMServerClient), owner) { }

        public COMServerClientContainer(Type componentType) : base(componentType) { }

        public COMServerClientContainer(Type componentType, object owner) : base(componentType,owner) { }

        new public COMServerClient this[int index]
        {
            // The cast throws InvalidCastException if the stored element is not a COMServerClient;
            // a null element comes back as null.
            get { return (COMServerClient)((System.Collections.IList)this)[index]; }
            set { ((System.Collections.IList)this)[index] = value; }
        }
        
    }

}
