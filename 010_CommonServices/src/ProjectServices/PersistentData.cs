namespace CommonServices.ProjectServices
{
	using System;
	using System.Xml;
	using System.Xml.Schema;
	using System.Text;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System.Runtime.InteropServices;
	using System.Diagnostics;

	using CommonServices.Diagnostics;
	using CommonServices.Xml;

	/// <summary>
	/// project persistent data class
	/// </summary>
	[ComVisible(false)]
	public class PersistentData: XmlSettingsBase, IPersistentData 
	{
		public const string c_TraceCategory = "PersistentData";

		private bool m_IsDirty;

		public PersistentData()
		{
		}

		/// <summary>
	    /// this function is used by the project data storage loader, this static function could be used only for the project persistent data
	    /// !!! since Std::IPersist is native interface, the CommonServices does not provide a default implementation for this interface
	    /// </summary>
		public static PersistentData Load(Type type, UCOMIStream pstm)
		{
			// Turn byte array to string for Xml string
			StringBuilder sb = new StringBuilder();
			int read = 0;

			// Pinned cell where the stream writes how many bytes each Read returned.
			GCHandle handle = GCHandle.Alloc(read, GCHandleType.Pinned);
			try
			{
				int size = 1;
				byte[] buffer = new byte [size];
				// Loop retrieving bytes from stream until 0 of length is
				// read.
				do
				{
					pstm.Read(buffer, size, handle.AddrOfPinnedObject());
					read = Marshal.ReadInt32(handle.AddrOfPinnedObject());
					if (read > 0)
						sb.Append((char)buffer[0]);
				}
				while (read != 0);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(new TraceEntry(ex.ToString(), PersistentData.c_TraceCategory, TraceLevel.Error));
			}
			finally
			{
				if (handle.IsAllocated)
					handle.Free();
			}

			try
			{
				PersistentData projDefinition = (PersistentData) CreateObject(sb.ToString(), type, null);
				// A freshly loaded object matches its stream, so it starts clean.
				projDefinition.IsDirty = false;
				
				return projDefinition;
			}
			catch(Exception ex)
			{
				Trace.WriteLine(new TraceEntry(ex.ToString(), PersistentData.c_TraceCategory, TraceLevel.Error));
			}

			return null;
		}

		/// <summary>
		/// The size equals the character count of the XML as Save writes it, one byte per character.
		/// </summary>
		public void GetSizeMax(out long pCbSize)
		{
			// Get string representation
			string str = ToSingleByteXml(this.GetXML(null));
			pCbSize = str.Length;
		}

		/// <summary>
		/// Writes the XML as one byte per character, writing characters above that range as
		/// character references, to match how Load reads it back.
		/// </summary>
		public bool Save(UCOMIStream pstm, bool fClearDirty)
		{
			// Get string representation
			string str = ToSingleByteXml(this.GetXML(null));

			// Turn string representation into byte array
			char[] charout = str.ToCharArray();
			byte[] bytearrayout = new byte[str.Length];
			for (int i = 0; i < charout.Length; i++)
				bytearrayout[i] = (byte)charout[i];

			pstm.Write(bytearrayout, bytearrayout.Length, IntPtr.Zero);
			// The dirty flag is cleared only when the caller asks; otherwise it stays as it was.
			if (fClearDirty)
				m_IsDirty = false;

			return true;
		}

		#region IPersistentData Members

		[XmlIgnore, Browsable(false)]
		public bool IsDirty
		{
			get
			{
				return m_IsDirty;
			}
			set
			{
				m_IsDirty = value;
			}
		}

		#endregion
	}
}
