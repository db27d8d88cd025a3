using System;
using System.Collections;
using System.Collections.Generic;
using CommonServices;
using CommonServices.Communication;
using CommonServices.Enterprise.Data;
using System.Runtime.InteropServices;

namespace Fdt.Communication
{
    /// <summary>
    /// Fdt channel container class. Manage the list of available communication channels of an FdtServerManagerClass in respect
    /// with the fdt specification. Can be used by user on adapter hosted by the fdt server manager only.
    /// </summary>
    [ComVisible(false)]
    public class FdtChannelContainer : CommunicationUnitContainer
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Owner">Container owner</param>
        public FdtChannelContainer(FdtServerManager Owner)
            : base(typeof(FdtChannel), Owner)
        {
            ((IDataComponentContainer)this).DisplayName = "Fdt Channels";
        }

        /// <summary>
        /// Constructor that can be used to allow user to implement a channel object different from the default one.
        /// </summary>
        /// <param name="channelType">Type of the channel to be used into the container</param>
        /// <param name="Owner">Container owner</param>
        public FdtChannelContainer(Type channelType, FdtServerManager Owner)
            : base(channelType, Owner)
        {
            ((IDataComponentContainer)this).DisplayName = "Fdt Channels";
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FdtChannelContainer()
            : this((FdtServerManager)null)
        {
        }

        /// <summary>
        /// Access a channel in the list while providing its index in the list.
        /// </summary>
        public FdtChannel this[int index]
        {
            get
            {
                // Reads through the base container's IList indexer. A null entry comes back as
                // null, but an entry whose type does not derive from FdtChannel throws
                // InvalidCastException, so a channel type given to the two-argument constructor
                // needs FdtChannel as a base for this indexer to work.
                return (FdtChannel)((IList)this)[index];
            }

            // Stores through the same base IList indexer the getter reads from, so the value lands
            // in the list the container manages.
            set
            {
                ((IList)this)[index] = value;
            }
        }
    }
}
