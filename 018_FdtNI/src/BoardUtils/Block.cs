/*
 * Presents one block's information record as a read-only, data-bound device component. The record
 * lives in a BlockEntity, and every property reads one field of it. Name and Tag both return the
 * block tag. NIBoardManager is reached through the parent component, which must be an
 * NIBoardController.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

using FF.FMS;
using FF.FMS.NIFBUSDefinitions;

using CommonServices.Enterprise.Data;
using CommonServices.Enterprise.Design;


using Fdt.Communication;

using NIBLOCKTYPE = FF.FMS.NIFBUSDefinitions.BlockTypeEnum;
using NIFBUS;
using Fdt.NI.Communication;
using Fdt.NI.BoardUtils.Design;

namespace Fdt.NI.BoardUtils
{
	[PropertyViewer( typeof( ctrl_BlockProperties ) )]
	[ComVisible( false )]
	public class Block : DeviceComponent
	{
		/// <summary>
		/// Creates an empty entity; the block record stays at its default until the other
		/// constructor or a caller fills it.
		/// </summary>
		public Block() : base( new Block.BlockEntity() ) {}

		/// <summary>
		/// The chained default constructor runs first, so m_entity already exists when the record
		/// is stored into it.
		/// </summary>
		public Block( FF.FMS.NIFBUSDefinitions.nifBlockInfo blockInfo ) : this()
		{
			( (Block.BlockEntity)m_entity ).blockInfo = blockInfo;
		}

		#region Properties

		[ListBindable( false )]
		[Bindable( false )]
		[Browsable( false )]
		[Category( "General" )]
		public FF.FMS.NIFBUSDefinitions.nifBlockInfo nifInfo
		{
			get
			{
				return ( (Block.BlockEntity)m_entity ).blockInfo;
			}
		}

		[Browsable( false )]
		[Bindable( false )]
		[ListBindable( false )]
		public override string Name
		{
			get
			{
				// The display name is the same tag that Tag returns, so lists show blocks by tag.
				return ( (Block.BlockEntity)m_entity ).blockInfo.bTag;
			}
		}

		public NIBoardServices NIBoardManager
		{
			get
			{
				// Parent is cast directly, so an InvalidCastException follows when the parent is
				// another component type; with no parent the member access throws
				// NullReferenceException.
				return ( (NIBoardController)base.Parent ).NIBoardManager;
			}
		}

		[Bindable( true )]
		[ListBindable( false )]
		[Category( "General" )]
		[Browsable( true )]
		public byte BlockType
		{
			get
			{
				return ( (Block.BlockEntity)m_entity ).blockInfo.blockType;
			}
		}

		[Category( "General" )]
		[ListBindable( false )]
		[Bindable( true )]
		[Browsable( true )]
		public string Tag
		{
			get
			{
				return ( (Block.BlockEntity)m_entity ).blockInfo.bTag;
			}
		}

		[ListBindable( false )]
		[Browsable( true )]
		[Category( "General" )]
		[Bindable( true )]
		public uint ddItem
		{
			get
			{
				return ( (Block.BlockEntity)m_entity ).blockInfo.ddItem;
			}
		}	

		[Browsable( true )]
		[Bindable( true )]
		[ListBindable( false )]
		[Category( "General" )]
		public uint ddName
		{
			get
			{
				return ( (Block.BlockEntity)m_entity ).blockInfo.ddName;
			}
		}

		[Bindable( true )]
		[Browsable( true )]
		[Category( "General" )]
		[ListBindable( false )]
		public ushort ddRev
		{
			get
			{
				return ( (Block.BlockEntity)m_entity ).blockInfo.ddRev;
			}
		}

		[Browsable( true )]
		[Bindable( true )]
		[Category( "General" )]
		[ListBindable( false )]
		public uint executionTime
		{
			get
			{
				return ( (Block.BlockEntity)m_entity ).blockInfo.executionTime;
			}
		}
		#endregion

		#region BlockEntity

		[ComVisible( false )]
		public class BlockEntity : PhysicalComponentEntity
		{
			public FF.FMS.NIFBUSDefinitions.nifBlockInfo blockInfo;

			public BlockEntity() : base() {}

			public override object Clone()
			{
				// base.Clone must yield a BlockEntity for this cast to hold; the block record is
				// then assigned onto the clone.
				BlockEntity clone = (BlockEntity)base.Clone();
				clone.blockInfo = blockInfo;
				return clone;
			}
		}
		#endregion
	}
}
