/*
 * Models a watched device parameter and the list that holds such parameters. Each parameter is
 * identified by an index/subindex pair and keeps its raw value, a status, a description and
 * read/write success and failure counters. Value and Status go through the base SynchRoot
 * reader/writer lock, while the counters and description are updated without it.
 * PDParameterContainer keeps a key index beside its list, built from GetKey, so parameters can be
 * found by "(index.subindex)". The insert and set hooks reject a duplicate key before the list
 * changes and record the new key only after the change completes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;


using CommonServices.Enterprise.Data;
using CommonServices.Enterprise.Design;

using FF.FMS;
using FF.FMS.NIFBUSDefinitions;

namespace Fdt.NI.BoardUtils
{
	[ComVisible( false )]
	public class PDParameter : DeviceComponent
	{
		/// <summary>
		/// Index and subindex are assigned only by the constructor and have no setters, so a
		/// parameter's container key cannot change while it sits in a PDParameterContainer.
		/// </summary>
		private uint m_Index;
		private uint m_SubIndex;

		/// <summary>
		/// Both lock timeouts are passed straight to the SynchRoot acquire calls of Value and
		/// Status.
		/// </summary>
		private const int c_ReaderLockTimeOut = 360000;
		private const int c_WriterLockTimeOut = 360000;

		public PDParameter() : base( new PDParameter.Entity() )
		{
			// A new parameter starts with an empty name and status "OK", overriding the entity's
			// default empty status.
			base.Name = string.Empty;
			( (Entity)m_entity ).Status = "OK";
		}

		public PDParameter( string name, uint index, uint subindex ): this()
		{
			base.Name	= name;
			m_Index		= index;
			m_SubIndex	= subindex;
		}

		#region Properties

		[Bindable( true )]
		[Category( "Parameter" )]
		[Browsable( true )]
		public override string Name
		{
			get
			{
				// Appends the same "(index.subindex)" suffix that GetKey builds: name "PV", index
				// 3, subindex 1 gives "PV(3.1)". The setter stores only the bare name.
				return base.Name + "(" + m_Index.ToString() + "." + m_SubIndex.ToString() + ")";
			}
			set
			{
				base.Name = value;
			}
		}

		[Browsable( true )]
		[Bindable( true )]
		[Category( "Parameter" )]
		public uint Index
		{
			get
			{
				return m_Index;
			}
		}

		[Bindable( true )]
		[Browsable( true )]
		[Category( "Parameter" )]
		public uint SubIndex
		{
			get
			{
				return m_SubIndex;
			}
		}

		[Browsable( true )]
		[Bindable( true )]
		[Category( "Statistic" )]
		public int ReadCounter
		{
			get
			{
				return ( (Entity)m_entity ).ReadCounter;
			}
		}

		[Category( "Statistic" )]
		[Browsable( true )]
		[Bindable( true )]
		public int ReadFailedCounter
		{
			get
			{
				return ( (Entity)m_entity ).ReadFailedCounter;
			}
		}


		[Browsable( true )]
		[Bindable( true )]
		[Category( "Statistic" )]
		public int WriteCounter
		{
			get
			{
				return ( (Entity)m_entity ).WriteCounter;
			}
		}

		[Browsable( true )]
		[Bindable( true )]
		[Category( "Statistic" )]
		public int WriteFailedCounter
		{
			get
			{
				return ( (Entity)m_entity ).WriteFailedCounter;
			}
		}


		[Browsable( false )]
		[Category( "Parameter" )]
		[Bindable( false )]
		public byte[] Value
		{
			get
			{
				// Reads are taken under the reader lock so they do not interleave with a
				// concurrent writer replacing the array.
				SynchRoot.AcquireReaderLock( c_ReaderLockTimeOut );
				byte[] result = ( (Entity)m_entity ).Value;
				SynchRoot.ReleaseReaderLock();
				return result;
			}
			set
			{
				SynchRoot.AcquireWriterLock( c_WriterLockTimeOut );
				( (Entity)m_entity ).Value = value;
				SynchRoot.ReleaseWriterLock();
			}
		}

		[Browsable( true )]
		[Bindable( false )]
		[Category( "Parameter" )]
		public string hexValue
		{
			get
			{
				// Null and zero-length values both show as an empty string instead of going to
				// BitConverter.
				if (  ( ( (Entity)m_entity ).Value == null  ) || ( ( (Entity)m_entity ).Value.Length == 0 )  )
				{
					return string.Empty;
				}
				// BitConverter.ToString writes each byte as two hex digits joined by dashes:
				// {0x0A, 0xFF} gives "0A-FF".
				return BitConverter.ToString( ( (Entity)m_entity ).Value );
			}
		}

		[Category( "Parameter" )]
		[Bindable( true )]
		[ReadOnly( true )]
		[Browsable( true )]
		public string Status
		{
			get
			{
				SynchRoot.AcquireReaderLock( c_ReaderLockTimeOut );
				string result = ( (Entity)m_entity ).Status;
				SynchRoot.ReleaseReaderLock();
				return result;
			}
			set
			{
				SynchRoot.AcquireWriterLock( c_WriterLockTimeOut );
				// A null status is stored as an empty string, so readers of Status never get null
				// through this setter.
				if ( value == null )
				{
					( (Entity)m_entity ).Status = string.Empty;
				}
				else
				{
					( (Entity)m_entity ).Status = value;
				}
				SynchRoot.ReleaseWriterLock();
			}
		}

		[Bindable( true )]
		[Browsable( true )]
		[Category( "Parameter" )]	
		public override Exception ScanError
		{
			get
			{
				return base.ScanError;
			}
		}
		#endregion

		#region API

		[Browsable( true )]
		[Bindable( true )]
		[Category( "Parameter" )]
		public string Description
		{
			get
			{
				return ( (Entity)m_entity ).Description;
			}
			set
			{
				// As with Status, null is normalised to an empty string.
				if ( value == null )
				{
					( (Entity)m_entity ).Description = string.Empty;
					return;
				}
				( (Entity)m_entity ).Description = value;
			}
		}

		/// <summary>
		/// The counters are plain increments without the SynchRoot lock.
		/// </summary>
		public void IncrementReadCounter()
		{
			( (Entity)m_entity ).ReadCounter++;
		}

		public void IncrementWriteCounter()
		{
			( (Entity)m_entity ).WriteCounter++;
		}

		public void IncrementReadFailedCounter()
		{
			( (Entity)m_entity ).ReadFailedCounter++;
		}

		public void IncrementWriteFailedCounter()
		{
			( (Entity)m_entity ).WriteFailedCounter++;
		}

		#endregion


		/// <summary>
		/// Builds the lookup key used by PDParameterContainer: index 3, subindex 1 gives "(3.1)",
		/// matching the suffix of Name.
		/// </summary>
		public static string GetKey( uint index, uint subindex )
		{
			return "(" + index.ToString() + "." + subindex.ToString() + ")";
		}

		public static string GetKey( PDParameter pdpar )
		{
			return "(" + pdpar.Index.ToString() + "." + pdpar.SubIndex.ToString() + ")";
		}

		#region ComponentEntity

		[ComVisible( false )]
		public class Entity : PhysicalComponentEntity
		{
			public int			ReadCounter;
			public int			ReadFailedCounter;
			public int			WriteCounter;
			public int			WriteFailedCounter;
			public byte[]       Value;
			public string		Status = "";
			public string		Description = string.Empty;

			public Entity() : base()
			{
			}

			public override object Clone()
			{
				// The clone's Value refers to the same byte array as the original, so changing
				// elements in place affects both.
				PDParameter.Entity clone	= (PDParameter.Entity)base.Clone();
				clone.ReadCounter			= ReadCounter;
				clone.ReadFailedCounter		= ReadFailedCounter;
				clone.WriteCounter			= WriteCounter;
				clone.WriteFailedCounter	= WriteFailedCounter;
				clone.Status				= Status;
				clone.Value					= Value;
				clone.Description			= Description;
				return clone;
			}
		}

		#endregion
	}

	#region PDParameterContainer
	[ComVisible( false )]
	public class PDParameterContainer : CommonServices.Enterprise.Data.DataComponentContainer
	{
		public const int c_ReaderLockTimeOut = 360000;
		public const int c_WriterLockTimeOut = 360000;
	
		public PDParameterContainer() : this( null ) {}

		/// <summary>
		/// Maps GetKey strings to parameters; the insert, set, remove and clear hooks below keep it
		/// in step with the list.
		/// </summary>
		private System.Collections.Specialized.HybridDictionary m_ixByName = new System.Collections.Specialized.HybridDictionary();

		public PDParameterContainer( object owner ) : base( typeof(PDParameter), owner )
		{
			// The container allows both editing and adding new items.
			m_bAllowEdit = true;
			m_bAllowNew = true;
			( (IDataComponentContainer)this ).DisplayName = "Watched Parameters List";
		}

		public PDParameter this[ int index ]
		{
			get
			{
				SynchRoot.AcquireReaderLock( c_ReaderLockTimeOut );
				PDParameter result = (PDParameter)( (IList)this )[ index ];
				SynchRoot.ReleaseReaderLock();
				return result;
			}
			set
			{
				SynchRoot.AcquireWriterLock( c_WriterLockTimeOut );
				( (IList)this )[ index ] = value;
				SynchRoot.ReleaseWriterLock();
			}
		}

		public PDParameter this[ string key ]
		{
			get
			{
				SynchRoot.AcquireReaderLock( c_ReaderLockTimeOut );
				// HybridDictionary returns null for an absent key, so an unknown
				// "(index.subindex)" yields null rather than throwing.
				PDParameter result = (PDParameter)m_ixByName[ key ];
				SynchRoot.ReleaseReaderLock();
				return result as PDParameter;
			}
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			// The key index is emptied only after the base clear completes, matching the now-empty
			// list.
			m_ixByName.Clear();
		}

		protected override void OnInsert( int index, object value )
		{
			base.OnInsert( index, value );
			PDParameter pdParam = (PDParameter)value;
			// Add throws when the key is already present, so a parameter with a duplicate
			// index/subindex pair is refused here. The placeholder is removed at once, and the
			// real entry is added in OnInsertComplete.
			m_ixByName.Add( PDParameter.GetKey( pdParam ), null );
			m_ixByName.Remove( PDParameter.GetKey( pdParam ) );
		}

		protected override void OnInsertComplete( int index, object value )
		{
			base.OnInsertComplete( index, value );
			PDParameter pdParam = (PDParameter)value;
			// The key is recorded only after the base insert has completed.
			m_ixByName.Add( PDParameter.GetKey( pdParam ), value );
		}

		protected override void OnRemoveComplete( int index, object value )
		{
			base.OnRemoveComplete( index, value );
			PDParameter pdParam = (PDParameter)value;
			m_ixByName.Remove( PDParameter.GetKey( pdParam ) );
		}

		/// <summary>
		/// Applies the duplicate check only when the replacement has a different key; the same key
		/// is allowed to replace itself.
		/// </summary>
		protected override void OnSet( int index, object oldValue, object newValue )
		{
			base.OnSet( index, oldValue, newValue );
			string oldKey = PDParameter.GetKey( (PDParameter)oldValue );
			string newKey = PDParameter.GetKey( (PDParameter)newValue);
			if ( oldKey != newKey)
			{
				m_ixByName.Add( newKey, null );
				m_ixByName.Remove( newKey );
			}
		}

		protected override void OnSetComplete( int index, object oldValue, object newValue )
		{
			base.OnSetComplete( index, oldValue, newValue );
			PDParameter oldPdParam = (PDParameter)oldValue;
			PDParameter newPdParam = (PDParameter)newValue;
			// The old key is removed before the new one is added, so replacing an item with one of
			// equal key does not collide in Add.
			m_ixByName.Remove( PDParameter.GetKey( oldPdParam ) );
			m_ixByName.Add( PDParameter.GetKey( newPdParam ), newPdParam );
		}
	}
	#endregion
}
