/*
 * Holds Block items in a DataComponentContainer, passing typeof(Block) and an owner to the base
 * constructor; the indexer reads and writes through the base IList, casting each item to Block on
 * the way out.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;
using CommonServices.Enterprise;
using CommonServices.Enterprise.Data;

namespace Fdt.NI.BoardUtils
{
    [ComVisible(false)]
    public class BlockContainer : DataComponentContainer
    {
        public BlockContainer(object owner)
            : base(typeof(Block), owner)
        {
            ((IDataComponentContainer)this).DisplayName = "BoardInterface List";
        }

        /// <summary>
        /// Parameterless form chains to the owner constructor with a null owner.
        /// </summary>
        public BlockContainer()
            : this(null)
        {

        }

        public new Block this[int index]
        {
            // A stored item that is not a Block makes this cast throw InvalidCastException.
            get { return (Block)((IList)this)[index]; }
            set { ((IList)this)[index] = value; }
        }


    }
}
