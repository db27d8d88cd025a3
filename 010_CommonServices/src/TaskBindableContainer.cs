/*
 * Holds Task items in a data component container, with every constructor setting its display name
 * to "Task List", and adds a typed indexer that reads and writes through the base container's
 * IList view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CommonServices {
    [ComVisible(false)]
    public class TaskBindableContainer : CommonServices.Enterprise.Data.DataComponentContainer {
        public TaskBindableContainer(object Owner)	: base(typeof(Task), Owner) {
            ((CommonServices.Enterprise.Data.IDataComponentContainer)this).DisplayName = "Task List";
        }
        /// <summary>
        /// The element type comes from the caller instead of defaulting to Task.
        /// </summary>
        public TaskBindableContainer(Type channelType, object Owner)
            : base(channelType, Owner) {
            ((CommonServices.Enterprise.Data.IDataComponentContainer)this).DisplayName =  "Task List";
        }
        /// <summary>
        /// Chains to the Task constructor with a null owner.
        /// </summary>
        public TaskBindableContainer() : this(null) {
        }
        public Task this[int index] {
            // The cast throws InvalidCastException if the stored item is not a Task.
            get { return (Task)((IList)this)[index]; }
            set { ((IList)this)[index] = value; }
        }
    }
}
