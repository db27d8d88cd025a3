using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Specialized;

using System.Security;
using System.Security.Permissions;

namespace CommonServices.Diagnostics
{
	/// <summary>
	/// Trace listener that writes TraceEntry objects filtered by level and category.
	/// </summary>
	public class TextWriterTraceEntryListener : TextWriterTraceListener
	{

        #region members
        private bool m_WithTime;
        private TraceLevel m_Level;
        private StringCollection m_AllowedCategories = new StringCollection();
        private StringCollection m_RequestCategories = new StringCollection();
        private bool m_IsShortMessage;
        #endregion members

        #region constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public TextWriterTraceEntryListener( )
        {
        } // default contructor

        /// <summary>
        /// overloaded constructor with stream 
        /// </summary>
        /// <param name="stream">The Stream instance to write to</param>
        public TextWriterTraceEntryListener( Stream stream ) : base( stream )
        {
        } // stream constructor

        /// <summary>
        /// overloaded constructor with path
        /// </summary>
        /// <param name="path">filename with path</param>
        public TextWriterTraceEntryListener( string path ) : base( path )
        {
        } // path constructor

        /// <summary>
        /// overloaded constructor with textwriter
        /// </summary>
        /// <param name="writer">The TextWriter instance to write to</param>
        public TextWriterTraceEntryListener( TextWriter writer ) : base( writer )
        {
        } // TextWrite Constructor

        /// <summary>
        /// overloaded constructor with stream, name
        /// </summary>
        /// <param name="stream">The Stream instance to write to</param>
        /// <param name="name">The unique name for this trace listener</param>
        public TextWriterTraceEntryListener( Stream stream, string name ) : base( stream, name )
        {
        } // full constructor stream 

        /// <summary>
        /// overloaded constructor with path, name
        /// </summary>
        /// <param name="path">filename with path</param>
        /// <param name="name">The unique name for this trace listener</param>
        public TextWriterTraceEntryListener( string path, string name ) : base( path, name )
        {
        } // full constructor path

        /// <summary>
        /// overloaded constructor with TextWriter, name
        /// </summary>
        /// <param name="writer">The TextWriter instance to write to</param>
        /// <param name="name">The unique name for this trace listener</param>
        public TextWriterTraceEntryListener( TextWriter writer, string name ) : base( writer, name )
        {
        } // full construtor
        #endregion constructors

        #region properties
        /// <summary>
        /// This is the live collection, not a copy. Adding a category here enables it, and while it
        /// is empty no entry is written at any level.
        /// </summary>
        public StringCollection AllowedCategories
        {
            get { 
                return m_AllowedCategories; 
            }
        }
        /// <summary>
        /// These are the categories seen in entries but not allowed. The result is a new
        /// collection, so changing it does not affect the listener.
        /// </summary>
        public StringCollection AvailableCategories
        {
            get
            {
                StringCollection categories = new StringCollection();
                lock ( this )
                {
                    foreach ( string s in m_RequestCategories )
                    {
                        if ( m_AllowedCategories.Contains(s ) == false )
                        {
                            categories.Add( s );
                        }
                    }
                }
                return categories;
            }
        } 

        /// <summary>
        /// This is the live collection. It grows by one for each distinct category seen, including
        /// categories of entries later dropped by level or category.
        /// </summary>
        public StringCollection RequestedCategories
        {
            get
            {
                return m_RequestCategories;
            }
        }

        public bool IsShortMessage
        {
            get {
                return m_IsShortMessage;
            }
            set {
                m_IsShortMessage = value;
            }
        }
        public bool IsWithDateTime
        {
            get {
                return m_WithTime;
            }
            set {
                m_WithTime = value;
            }
        }
        public TraceLevel Level
        {
            get
            {
                return m_Level;
            }
            set
            {
                m_Level = value;
            }
        }
        #endregion equal properties

        #region methods


        /// <summary>
        /// Override of WriteLine for TraceEntry stuff
        /// </summary>
        /// <param name="o">TraceEntry</param>
        /// <remarks> 
        /// the purpose of these methods is just to intercept the TraceEntryMessages.
        /// the category is always added to the RequestedCategories collection;
        /// if the message is in one of the allowed categories it will be written
        /// </remarks>
        public override void WriteLine( object o )
        {
            // Level defaults to TraceLevel.Off, so nothing is written and no categories are
            // recorded until Level is set. This check comes before the category bookkeeping for
            // that reason.
            if ( m_Level == TraceLevel.Off )
            {
                return;
            }
            // Objects that are not TraceEntry are dropped, and their categories are never
            // recorded.
            if ( o is TraceEntry )
            {
                TraceEntry entry = (TraceEntry)o;
                // The category is recorded before the level and category checks. This lets
                // filtered-out categories still show up in AvailableCategories.
                if (m_RequestCategories.Contains( entry.Category ) == false )
                {
                    m_RequestCategories.Add( entry.Category );
                }
                //
                // if we at the right level, and the category is allowed ... write it
                //
                if ( entry.Level <= m_Level )
                {
                    // The entry has passed the level check. For example, with Level = Warning,
                    // Error and Warning entries reach here but Info and Verbose do not.
                    if ( m_AllowedCategories.Contains( entry.Category ) == true )
                    {
                        // Only one form is written per entry, so the short form returns before the
                        // full form.
                        if ( m_IsShortMessage )
                        {
                            base.WriteLine(  entry.ToShortString() );
                            return;
                        }
                        base.WriteLine( entry.ToString() );
                    }
                }
            }
        } // method WriteLine(object)
    
        /// <summary>
        /// Calls that supply a category separately are discarded. Only a TraceEntry passed alone is
        /// written.
        /// </summary>
        public override void WriteLine( object o, string category )
        {} // method WriteLine(object,string)

        /// <summary>
        /// Plain strings are discarded, so ordinary Trace.WriteLine text never reaches this
        /// listener.
        /// </summary>
        public override void WriteLine( string message )
        {} // method WriteLine(string)

        public override void WriteLine( string message, string category )
        {} // method WriteLine(string,string)

        /// <summary>
        /// This filters the same way as WriteLine, and each accepted entry is also written as a
        /// complete line.
        /// </summary>
        public override void Write( object o )
        {
            if ( m_Level == TraceLevel.Off )
            {
                return;
            }
            if ( o is TraceEntry )
            {
                TraceEntry entry = (TraceEntry)o;
                if (m_RequestCategories.Contains( entry.Category ) == false )
                {
                    m_RequestCategories.Add( entry.Category );
                }
                //
                // if we at the right level, and the category is allowed ... write it
                //
                if ( entry.Level <= m_Level )
                {
                    if ( m_AllowedCategories.Contains( entry.Category ) == true )
                    {
                        if ( m_IsShortMessage )
                        {
                            base.WriteLine(  entry.ToShortString() );
                            return;
                        }
                        base.WriteLine( entry.ToString() );
                    }
                }
            }
        } // method Write(object)
    
        /// <summary>
        /// This is discarded for the same reason as the WriteLine overloads.
        /// </summary>
        public override void Write( object o, string category )
        {} // method Write(object,string)

        public override void Write( string message )
        {} // method Write(string)

        public override void Write( string message, string category )
        {} // method Write(string,string)
        #endregion methods
	} // class 
    
} // namespace
