/*
 * Data component for a physical device whose entity is a PhysicalComponentEntity. The constructor
 * marks that entity disconnected and sets the device type to Unknown, and Connected reads the flag
 * back from the entity. Scan state (Scaned, m_ScanError, m_Type) is internal so other classes in
 * the assembly can fill it in, and the public properties expose it read-only. Bag holds extra
 * key/value data for each device.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using CommonServices.Communication;
using CommonServices.Enterprise.Data;

namespace Fdt.NI.BoardUtils
{
    #region class DeviceComponent

    using System.Runtime.InteropServices;
    [ComVisible(false)]
    public class DeviceComponent : DataComponent
    {
        internal bool Scaned;
        internal Exception m_ScanError;
        internal DeviceTypeEnum m_Type;
        
        HybridDictionary m_Bag = new HybridDictionary();

        /// <summary>
        /// The entity held by the base must be a PhysicalComponentEntity, or the cast here and the
        /// one in Connected fail.
        /// </summary>
        public DeviceComponent(object entity)
            : base(entity)
        {
            m_Type = DeviceTypeEnum.Unknown;
            ((PhysicalComponentEntity)m_entity).bConnected = false;
        }

        #region Public Properties

        [Browsable(false), ListBindable(false)]
        public virtual bool Connected
        {
            get { return ((PhysicalComponentEntity)m_entity).bConnected; }
        }

        [Bindable(false), Browsable(false), ListBindable(false)]
        public HybridDictionary Bag
        {
            get { return m_Bag; }
        }

        [Browsable(false), Bindable(false), ListBindable(false)]
        public virtual DeviceTypeEnum DeviceType
        {
            get { return m_Type; }
        }

        [Bindable(false), Browsable(false), ListBindable(false)]
        public virtual Exception ScanError
        {
            get { return m_ScanError; }
        }

        #endregion

        /// <summary>
        /// Builds a string of 0 and 1 by prepending each bit, so bit 0 ends up rightmost; for
        /// example bits {true, false, false} give "1", then "01", then "001".
        /// </summary>
        protected string BitArrayToBitString(BitArray bitarr)
        {
            string iStopBits = string.Empty;
            foreach (bool bit in bitarr)
            {
                iStopBits = ((bit) ? "1" : "0") + iStopBits;
            }
            return iStopBits;
        }

        [ComVisible(false)]
        public class PhysicalComponentEntity : MarshalByRefObject, ICloneable
        {
            public bool bConnected;

            public PhysicalComponentEntity()
            {
            }

            /// <summary>
            /// Creates an instance of the runtime type, which therefore needs a public
            /// parameterless constructor, and copies only bConnected; a subclass with more state
            /// has to copy that state itself.
            /// </summary>
            public virtual object Clone()
            {
                PhysicalComponentEntity ent = (PhysicalComponentEntity)Activator.CreateInstance(this.GetType());
                ent.bConnected = this.bConnected;
                return ent;
            }
        }
    }
    #endregion
}
