/*
 * Holds PDSession items in a DataComponentContainer with a Block-style typed indexer, and adds
 * GetBySessionID, a linear search that returns the first item whose SessionID matches.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;
using CommonServices.Enterprise;
using CommonServices.Enterprise.Data;

namespace Fdt.NI.BoardUtils
{
    [ComVisible(false)]
    public class PDSessionContainer : DataComponentContainer
    {

        public PDSessionContainer()
            : this(null)
        {

        }

        public PDSessionContainer(object owner)
            : base(typeof(PDSession), owner)
        {
            ((IDataComponentContainer)this).DisplayName = "FmsSesion List";
        }

        public new PDSession this[int index]
        {
            get { return (PDSession)((IList)this)[index]; }
            set { ((IList)this)[index] = value; }
        }

        /// <summary>
        /// Cost grows with the list, one comparison per item.
        /// </summary>
        public PDSession GetBySessionID(string sessionID)
        {
            // The foreach casts every element to PDSession, so a foreign item in the list throws
            // before the search finishes.
            foreach (PDSession session in this)
            {
                // The first match in list order wins, and later duplicates are never reached.
                if (session.SessionID == sessionID)
                    return session;
            }

            // Reached on an empty list or when nothing matches.
            return null;
        }
    }
}
