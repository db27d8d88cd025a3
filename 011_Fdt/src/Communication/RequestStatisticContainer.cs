/*
 * Holds RequestStatistic items in a DataComponentContainer and adds a typed indexer over the base
 * IList view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CommonServices.Enterprise.Data;
using System.Runtime.InteropServices;

namespace Fdt.Communication
{
    [ComVisible(false)]
    public class RequestStatisticContainer : DataComponentContainer
    {
        /// <summary>
        /// Creates a container with a null owner.
        /// </summary>
        public RequestStatisticContainer()
            : this(null)
        {
        }

        public RequestStatisticContainer(object owner)
            : base(typeof(RequestStatistic), owner)
        {
            ((IDataComponentContainer)this).DisplayName = "RequestStatistic List";
        }

        /// <summary>
        /// Type safe indexer
        /// </summary>
        public new RequestStatistic this[int index]
        {
            // The cast throws InvalidCastException if the stored item is not a RequestStatistic.
            get { return (RequestStatistic)((IList)this)[index]; }
            set { ((IList)this)[index] = value; }
        }
    }


}
