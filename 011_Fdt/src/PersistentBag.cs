/*
 * Serves as the base for settings that persist as an XML string through COM property bags and
 * streams, and also defines a small exception type that carries HRESULT 1. Every property setter
 * calls FireChanged, which marks the object dirty and raises Changed, and the Save overloads clear
 * the dirty flag when asked. Loading reverses saving. The property bag form stores the type's full
 * name next to the XML and refuses a mismatch. The stream form stores only single-byte XML
 * characters and reads them back one byte at a time.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization; 
using Fdt.NI.Security;
using CommonServices.Xml;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;

namespace Fdt
{

	/// <summary>
	/// This class act as the Fdt.DTM2 PersistentAdapter base class.
	/// </summary>
	[ComVisible(false)]
	public abstract class TMPersistentBag : XmlSettingsBase
	{
		#region --- Attributes ---
        private TraceLevel m_TraceLevel = TraceLevel.Info;
        private bool m_TraceToEventLog; 
        private bool m_TraceToFile; 
        private string m_TraceFileName = "TypeManager";
        private string m_TraceFilePath;
        /// <summary>
        /// 1048576 bytes is 1024 × 1024, one mebibyte.
        /// </summary>
        private long m_MaxFileLenght = 1048576; //1MO 
        private int m_MaxFileCount = 5;
        private int m_CalculatingTimeOut = -1;
        private int m_ResponseTimeOut = -1;
        private bool m_IsDirty;
        /// <summary>
        /// Read-only list; the XmlElement attribute maps each item to a Security element of type
        /// SecurityAtom.
        /// </summary>
        private readonly ArrayList m_Security = new ArrayList();
		#endregion

		#region --- Properties ---

        public TMPersistentBag()
        {}

		public TraceLevel TraceLevel
		{
			get {return m_TraceLevel;}
			set 
			{
				m_TraceLevel = value;
				FireChanged(null);
			}
		}

		public bool TraceToEventLog
		{
			get {return m_TraceToEventLog;}
			set 
			{
				m_TraceToEventLog = value;
				FireChanged(null);
			}
		}

		public bool TraceToFile
		{
			get {return m_TraceToFile;}
			set 
			{
				m_TraceToFile = value;
				FireChanged(null);
			}
		}

		public string TraceFileName
		{
			get {return m_TraceFileName;}
			set 
			{
				m_TraceFileName = value;
				FireChanged(null);
			}
		}

		public string TraceFilePath
		{
			get {return m_TraceFilePath;}
			set 
			{
				m_TraceFilePath = value;
				FireChanged(null);
			}
		}

        public long MaxFileLenght
        {
            get { return m_MaxFileLenght; }
            set
            {
                m_MaxFileLenght = value;
                FireChanged(null);
            }
        }

        public int MaxFileCount
        {
            get { return m_MaxFileCount; }
            set
            {
                m_MaxFileCount = value;
                FireChanged(null);
            }
        }

        public int CalculatingTimeOut
        {
            get { return m_CalculatingTimeOut; }
            set
            {
                m_CalculatingTimeOut = value;
                FireChanged(null);
            }
        }

        public int ResponseTimeOut
        {
            get { return m_ResponseTimeOut; }
            set
            {
                m_ResponseTimeOut = value;
                FireChanged(null);
            }
        }

        [XmlElement("Security", typeof(SecurityAtom))]
        public ArrayList Security
		{
			get {return m_Security;}
		}

        [XmlIgnore]
        public bool IsDirty
        {
            // Excluded from the XML, so the dirty state is not persisted; FireChanged sets it and
            // the Save methods clear it on request.
            get { return m_IsDirty; }
            set { m_IsDirty = value; }
        }
		#endregion

		public virtual void InitNew() {}

		/// <summary>
		/// Reads TypeName first and returns null unless it equals type.FullName exactly. It then
		/// reads Xml and deserializes it as type, returning null if Xml is missing or if
		/// deserialization throws.
		/// </summary>
		public static TMPersistentBag Load(Type type, UCOMIPropertyBag pPropBag, UCOMIErrorLog pErrorLog)
		{
			object oTypeName;
			pPropBag.Read("TypeName", out oTypeName, pErrorLog);

			if (oTypeName == null || oTypeName.ToString() != type.FullName) return null;

			object oXml;
			pPropBag.Read("Xml", out oXml, pErrorLog);
			if (oXml == null) return null;
			try
			{
                return (TMPersistentBag)CreateObject(oXml.ToString(), type, null); ;
			}
			catch (System.Exception){}

			return null;
		}

        public static TMPersistentBag Load(Type type, UCOMIStream pstm)
        {
            var oStringBuffer = new StringBuilder();

            var iNbRead = 0;
            // The count comes back through a pinned handle because the stream reports bytes read
            // via a pointer. The pinned object is a boxed copy, so the value is taken with
            // Marshal.ReadInt32 rather than from iNbRead.
            var nbRead = GCHandle.Alloc(iNbRead, GCHandleType.Pinned);
            try
            {
                // One byte per Read call; the loop ends when a call reports zero bytes.
                const int readerBufferSize = 1;

                var reader = new byte[readerBufferSize];
                do
                {
                    pstm.Read(reader, readerBufferSize, nbRead.AddrOfPinnedObject());

                    // read from LPDWORD pNoBytesRead in OLE32.Dll                                        
                    iNbRead = Marshal.ReadInt32(nbRead.AddrOfPinnedObject());
                    if (iNbRead > 0)
                    {
                        // Each byte becomes the char with the same code, 0 to 255, which reverses
                        // the byte cast in Save.
                        oStringBuffer.Append((char)reader[0]);
                    }
                }
                while (iNbRead != 0);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            finally
            {
                if (nbRead.IsAllocated)
                {
                    nbRead.Free();
                }
            }

            // Runs even after a read error and deserializes whatever characters were collected;
            // any failure returns null.
            try
            {
                return (TMPersistentBag)CreateObject(oStringBuffer.ToString(), type, null); ;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return null;
        }


		/// <summary>
		/// Writes the type's full name and the XML under the same keys that the property bag Load
		/// checks.
		/// </summary>
		public void Save(UCOMIPropertyBag pPropBag, bool fClearDirty, bool fSaveAllProperties)
		{
			object oTypeName = GetType().FullName;
			object oXml = GetXML(null);
			pPropBag.Write("TypeName", ref oTypeName);
			pPropBag.Write("Xml", ref oXml);
			if (fClearDirty) IsDirty = false;
		}

		public void GetSizeMax(out long pCbSize)
		{
			// This is the same single-byte string that the stream Save writes at one byte per
			// character, so its length equals the byte count written.
			string xml = ToSingleByteXml(GetXML(null)); 
            pCbSize = xml.Length;
		}

        public bool Save(UCOMIStream pstm, bool fClearDirty)
        {
            var xml = ToSingleByteXml(GetXML(null));

            var chBuf = xml.ToCharArray();
            var bufFin = new byte[xml.Length];
            for (var iCount = 0; iCount < chBuf.Length; iCount++)
            {
                // Each char is narrowed to its low byte, matching how Load rebuilds the
                // characters.
                bufFin[iCount] = (byte)chBuf[iCount];
            }
            // The null count pointer means the number of bytes written is not reported back.
            pstm.Write(bufFin, bufFin.Length, IntPtr.Zero);

            if (fClearDirty) IsDirty = false;

            return true;
        }

        private EventHandler m_Changed;

        public event EventHandler Changed
        {
            add
            {
                // Lock-free add: builds the combined delegate from a snapshot and swaps it in with
                // CompareExchange, retrying when another thread has changed m_Changed in the
                // meantime.
                EventHandler handler = m_Changed;
                EventHandler registered;
                do
                {
                    registered = handler;
                    var register = (EventHandler)Delegate.Combine(registered, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref m_Changed, register, registered);
                } while (handler != registered);
            }

            remove
            {
                EventHandler handler = m_Changed;
                EventHandler registered;
                do
                {
                    registered = handler;
                    var unregister = (EventHandler)Delegate.Remove(registered, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref m_Changed, unregister, registered);
                } while (handler != registered);
            }
        }

		/// <summary>
		/// Marks the object dirty before notifying, so handlers already see IsDirty as true. The
		/// local copy keeps a concurrent removal from nulling the delegate between the check and
		/// the call.
		/// </summary>
		protected void FireChanged(EventArgs e)
		{
			m_IsDirty = true;

            var handler = m_Changed;
		    if (handler != null)
			{
				handler(this, e);
			}		
		}
	}
}

namespace Fdt
{
	public class S_FalseException : ApplicationException
	{
        public S_FalseException()
            : base()
		{
			// 1 is the COM S_FALSE code, a success value, and it becomes this exception's HResult.
			HResult = 1;
		}
	}
}
