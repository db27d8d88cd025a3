/*
 * Represents a virtual field device whose description record lives in an Entity, together with the
 * container of its blocks. The *Original properties expose raw record fields for binding but are
 * hidden from the property browser. The browsable twins show the same fields as hex-plus-decimal
 * strings, and flags as a bit string. All constructors chain through the default one, which sets
 * the device type and creates the owned BlockContainer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;


using FF.FMS;
using FF.FMS.NIFBUSDefinitions;

using CommonServices.Enterprise.Data;
using CommonServices.Enterprise.Design;


using Fdt.Communication;

using Fdt.NI.Communication;
using Fdt.NI.BoardUtils.Design;

namespace Fdt.NI.BoardUtils
{
	[PropertyViewer( typeof( ctrl_VFDProperties ) )]
	[DefaultProperty( "vfdTag" )]
	[ComVisible( false )]
	public class VFDevice : DeviceComponent
	{

		/// <summary>
		/// Created in the default constructor with this device as owner; every other constructor
		/// chains to it, so Blocks is never null. It lives on the device rather than the entity, so
		/// Entity.Clone does not copy it.
		/// </summary>
		BlockContainer m_Blocks;

		public VFDevice() : base( new VFDevice.Entity() )
		{
			m_Type    	 = DeviceTypeEnum.vfDevice;
			m_Blocks     = new BlockContainer( this );
		}

		/// <summary>
		/// Writes only the tag into the record; the other fields keep their defaults.
		/// </summary>
		public VFDevice( string vfdTag ): this()
		{
			( (VFDevice.Entity)m_entity ).vfdInfo.vfdTag = vfdTag;
		}

		public VFDevice( FF.FMS.NIFBUSDefinitions.nifVFDInfo structVfdInfo ) : this()
		{
			( (VFDevice.Entity)m_entity ).vfdInfo = structVfdInfo;
		}

		#region API

		[Bindable( false )]
		[Browsable( false )]
		public override string Name
		{
			get
			{
				// String concatenation treats null as empty: tag "FT1" with a null vendor gives
				// "FT1 ".
				return vfdTag + " " + vendor;
			}
		}

		#endregion


		#region Properties

		[Bindable( true )]
		[Category( "General" )]
		[Browsable( true )]	
		public override DeviceTypeEnum DeviceType
		{
			get
			{
				return base.DeviceType;
			}
		}

		[Browsable( true )]
		[Bindable( true )]
		[Category( "VFD" )]
		public string vfdTag
		{
			get
			{
				return ( (VFDevice.Entity)m_entity ).vfdInfo.vfdTag;
			}
			set
			{
				( (VFDevice.Entity)m_entity ).vfdInfo.vfdTag = value;
			}
		}

		[Browsable( true )]
		[Bindable( true )]
		[Category( "VFD" )]
		public string vendor
		{
			get
			{
				return ( (VFDevice.Entity)m_entity ).vfdInfo.vendor;
			}
		}

		[Bindable( true )]
		[Category( "VFD" )]
		[Browsable( true )]	
		public string model
		{
			get
			{
				return ( (VFDevice.Entity)m_entity ).vfdInfo.model;
			}
		}

		[Browsable( true )]
		[Bindable( true )]
		[Category( "VFD" )]
		public string revision
		{
			get
			{
				return ( (VFDevice.Entity)m_entity ).vfdInfo.revision;
			}
		}

		[Bindable( true )]
		[Category( "VFD" )]
		[Browsable( false )]	
		public short ODVersionOriginal
		{
			get
			{
				return ( (VFDevice.Entity)m_entity ).vfdInfo.ODVersion;
			}
		}

		[Bindable( true )]
		[Browsable( false )]	
		[Category( "VFD" )]
		public ushort numTransducerBlocksOriginal
		{
			get
			{
				return ( (VFDevice.Entity)m_entity ).vfdInfo.numTransducerBlocks;
			}
		}

		[Bindable( true )]
		[Browsable( false )]	
		[Category( "VFD" )]
		public ushort numFunctionBlocksOriginal
		{
			get
			{
				return ( (VFDevice.Entity)m_entity ).vfdInfo.numFunctionBlocks;
			}
		}

		[Category( "VFD" )]
		[Browsable( false )]
		[Bindable( true )]
		public ushort numActionObjectsOriginal
		{
			get
			{
				return ( (VFDevice.Entity)m_entity ).vfdInfo.numActionObjects;
			}
		}

		[Bindable( true )]
		[Browsable( false )]
		[Category( "VFD" )]
		public ushort numLinkObjectsOriginal
		{
			get
			{
				return ( (VFDevice.Entity)m_entity ).vfdInfo.numLinkObjects;
			}
		}

		[Browsable( false )]
		[Category( "VFD" )]
		[Bindable( true )]
		public ushort numAlertObjectsOriginal
		{
			get
			{
				return ( (VFDevice.Entity)m_entity ).vfdInfo.numAlertObjects;
			}
		}

		[Bindable( true )]
		[Browsable( false )]	
		[Category( "VFD" )]
		public ushort numTrendObjectsOriginal
		{
			get
			{
				return ( (VFDevice.Entity)m_entity ).vfdInfo.numTrendObjects;
			}
		}

		[Bindable( true )]	
		[Category( "VFD" )]
		[Browsable( false )]
		public ushort numDomainObjectsOriginal
		{
			get
			{
				return ( (VFDevice.Entity)m_entity ).vfdInfo.numDomainObjects;
			}
		}

		[Browsable( false )]
		[Bindable( true )]	
		[Category( "VFD" )]
		public ushort totalObjectsOriginal
		{
			get
			{
				return ( (VFDevice.Entity)m_entity ).vfdInfo.totalObjects;
			}
		}

		[Category( "VFD" )]
		[Browsable( false )]	
		[Bindable( true )]
		public uint flagsOriginal
		{
			get
			{
				return ( (VFDevice.Entity)m_entity ).vfdInfo.flags;
			}
		}

		[Browsable( true )]
		[Bindable( false )]
		[Category( "VFD" )]
		public string ODVersion
		{
			get
			{
				// Formats the value as hex and then decimal, so 26 shows as "0x1A (26)". For this
				// short field, a negative value is shown in 16-bit two's complement: -1 gives
				// "0xFFFF (-1)".
				return string.Format( "0x{0:X} ({0})", ( (VFDevice.Entity)m_entity ).vfdInfo.ODVersion );
			}
		}

		[Category( "VFD" )]
		[Bindable( false )]
		[Browsable( true )]
		public string numTransducerBlocks
		{
			get
			{
				return string.Format( "0x{0:X} ({0})", ( (VFDevice.Entity)m_entity ).vfdInfo.numTransducerBlocks );
			}
		}

		[Bindable( false )]
		[Category( "VFD" )]
		[Browsable( true )]
		public string numFunctionBlocks
		{
			get
			{
				return string.Format( "0x{0:X} ({0})", ( (VFDevice.Entity)m_entity ).vfdInfo.numFunctionBlocks );
			}
		}

		[Browsable( true )]
		[Bindable( false )]
		[Category( "VFD" )]
		public string numActionObjects
		{
			get
			{
				return string.Format( "0x{0:X} ({0})", ( (VFDevice.Entity)m_entity ).vfdInfo.numActionObjects );
			}
		}

		[Bindable( false )]
		[Category( "VFD" )]
		[Browsable( true )]
		public string numLinkObjects
		{
			get
			{
				return string.Format( "0x{0:X} ({0})", ( (VFDevice.Entity)m_entity ).vfdInfo.numLinkObjects );
			}
		}

		[Category( "VFD" )]
		[Bindable( false )]
		[Browsable( true )]
		public string numAlertObjects
		{
			get
			{
				return string.Format( "0x{0:X} ({0})", ( (VFDevice.Entity)m_entity ).vfdInfo.numAlertObjects );
			}
		}

		[Category( "VFD" )]
		[Browsable( true )]
		[Bindable( false )]
		public string numTrendObjects
		{
			get
			{
				return string.Format( "0x{0:X} ({0})", ( (VFDevice.Entity)m_entity ).vfdInfo.numTrendObjects );
			}
		}

		[Category( "VFD" )]
		[Bindable( false )]
		[Browsable( true )]
		public string numDomainObjects
		{
			get
			{
				return string.Format( "0x{0:X} ({0})", ( (VFDevice.Entity)m_entity ).vfdInfo.numDomainObjects );
			}
		}

		[Bindable( false )]
		[Category( "VFD" )]
		[Browsable( true )]
		public string totalObjects
		{
			get
			{
				return string.Format( "0x{0:X} ({0})", ( (VFDevice.Entity)m_entity ).vfdInfo.totalObjects );
			}
		}

		[Bindable( false )]
		[Category( "VFD" )]
		[Browsable( true )]
		public string flags
		{
			get
			{
				// BitConverter.GetBytes turns the 32-bit flags into four bytes in machine byte
				// order, and BitArray then orders bits from the least significant bit of the first
				// byte. The helper's string gets a "b" prefix.
				return "b" + BitArrayToBitString( new BitArray( BitConverter.GetBytes( ( (VFDevice.Entity)m_entity ).vfdInfo.flags ) ) );
			}
		}

		[Bindable( true )]
		[ListBindable( true )]
		[Browsable( false )]
		public BlockContainer Blocks
		{
			get
			{
				return m_Blocks;
			}
		}
			
		/// <summary>
		/// Gives code in the same assembly typed access to the entity without a cast at each use.
		/// </summary>
		internal VFDevice.Entity entity
		{
			get
			{
				return ( (VFDevice.Entity)m_entity );
			}
		}

		#endregion


		[ComVisible( false )]
		public class Entity : DeviceComponent.PhysicalComponentEntity
		{
			public FF.FMS.NIFBUSDefinitions.nifVFDInfo vfdInfo;

			public Entity() : base()
			{
			}

			public override object Clone()
			{
				VFDevice.Entity clone = (VFDevice.Entity)base.Clone();
				// base.Clone must return a VFDevice.Entity for this cast; the description record
				// is then assigned onto the clone.
				clone.vfdInfo = vfdInfo;
				return clone;
			}
		}
	}
}
