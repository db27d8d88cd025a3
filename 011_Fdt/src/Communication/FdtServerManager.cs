/*
 * Exposes a server's FDT channels to COM clients as an indexable, enumerable collection, and
 * passes the communication unit's prepare and release steps on to every channel. All channel
 * storage lives in the FdtChannelContainer created in the constructor; enumeration, Count and item
 * lookup all read from it. Item lookup accepts a 1-based number or a path fragment and reports any
 * failure as IndexOutOfRangeException. During prepare and release, the channels are handled before
 * the base class runs its own step.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using CommonServices.Communication;
using CommonServices.Diagnostics;

namespace Fdt.Communication
{
    [ClassInterface( ClassInterfaceType.AutoDual )]
    [ComVisible( true )]
    public class FdtServerManager : CommunicationUnit, Jigfdt.Fdt100.IFdtChannelCollection, IEnumerable
    {
        public readonly FdtTypeManager TypeManager;     // Reference to FdtTypeManager.

        public readonly FdtChannelContainer FdtChannels;

        private AutoResetEvent m_ChannelStateEvent = new AutoResetEvent( false );

        private bool m_MultiChannels; //True if the server supports multi channels

        /// <summary>
        /// The channel container receives this manager as its owner; multiChannels is only stored
        /// here and reported through IsMultiChannel.
        /// </summary>
        public FdtServerManager( string commUnitId, FdtTypeManager typeManager, bool multiChannels )
            :
            base( commUnitId, 1 )
        {
            TypeManager = typeManager;
            FdtChannels = new FdtChannelContainer( this );
            m_MultiChannels = multiChannels;
        }



        #region Misc Operations
        public bool IsMultiChannel
        {
            get { return m_MultiChannels; }
        }

        #endregion Misc Operations
        #region Fdt100 Interface

        #region IEnumerable implementation
        /// <summary>
        /// COM-facing enumeration: any exception from the container is traced and swallowed, so the
        /// COM caller receives null instead of an error.
        /// </summary>
        System.Collections.IEnumerator Jigfdt.Fdt100.IFdtChannelCollection.GetEnumerator()
        {
            TraceUtils.FunctionBegins( TypeManager.generalTraceSwitch, "IFdtChannelCollection.GetEnumerator" );
            try
            {
                return FdtChannels.GetEnumerator();
            }
            catch ( Exception exp )
            {
                Trace.WriteLineIf( TypeManager.generalTraceSwitch.TraceError, exp );
            }
            finally
            {
                TraceUtils.FunctionEnd( TypeManager.generalTraceSwitch, "IFdtChannelCollection.GetEnumerator" );
            }
            return null;
        }

        int Jigfdt.Fdt100.IFdtChannelCollection.Count
        {
            get { return FdtChannels.Count; }
        }

        /// <summary>
        /// Resolves a COM variant either to a position or to a path fragment, then returns the
        /// matching channel or null.
        /// </summary>
        Jigfdt.Fdt100.IFdtChannel Jigfdt.Fdt100.IFdtChannelCollection.get_Item( ref object pvarIndex )
        {
            TraceUtils.FunctionBegins( TypeManager.generalTraceSwitch, "IFdtChannelCollection.get_Item" );
            try
            {
                TraceUtils.FunctionParameter( TypeManager.generalTraceSwitch, "channelindex", pvarIndex.ToString() );
                try
                {
                    // -1 and null mark "no number" and "no text"; exactly one of them is replaced,
                    // which picks the numeric or the path branch below.
                    int index = -1;
                    string channelIndex = null;
                    // check for integer.

                    if ( pvarIndex is IntPtr )
                    {
                        IntPtr intVar = (IntPtr)( (IntPtr)pvarIndex );
                        try
                        {
                            // On a 64-bit process ToInt32 throws OverflowException for values
                            // outside Int32, and the pointer's text is then used as a path
                            // fragment instead.
                            index = intVar.ToInt32();
                        }
                        catch ( Exception )
                        {
                            channelIndex = intVar.ToString();
                        }
                    }
                    else if ( pvarIndex is String )
                    {
                        string strVar = (String)( (String)pvarIndex );
                        try
                        {
                            // For example "2" converts to 2 and selects by position, while "Port"
                            // throws FormatException and becomes a path fragment.
                            index = Convert.ToInt32( strVar );
                        }
                        catch ( Exception )
                        {
                            channelIndex = strVar;
                        }
                    }
                    else
                    {
                        // Other variant types, such as a boxed short 3, are converted directly; if
                        // conversion fails, the exception reaches the outer catch.
                        index = Convert.ToInt32( pvarIndex ); //try to convert as last chance
                    }
                    if ( ( index > -1 ) && ( channelIndex == null ) )
                    {
                        // COM callers use 1-based positions, so an index of 1 reads
                        // FdtChannels[0].
                        index--;
                        return FdtChannels[ index ];
                    }
                    if ( ( index == -1 ) && ( channelIndex != null ) )
                    {
                        // Matching is by substring, not equality, so the first channel in
                        // container order whose path contains the text wins.
                        foreach ( Jigfdt.Fdt100.IFdtChannel var in FdtChannels )
                        {
                            string path = var.GetChannelPath();
                            if ( path.IndexOf( channelIndex ) > -1 )
                            {
                                return ( var );
                            }
                        }
                    }
                }
                catch ( Exception )
                {
                    throw;
                }
            }
            catch ( Exception exp )
            {
                System.Diagnostics.Trace.WriteLineIf( TypeManager.generalTraceSwitch.TraceError, exp );
                // Every failure, including a null pvarIndex failing at ToString or a bad position,
                // reaches the caller as IndexOutOfRangeException after being traced.
                throw new IndexOutOfRangeException();
            }
            finally
            {
                TraceUtils.FunctionEnd( TypeManager.generalTraceSwitch, "IFdtChannelCollection.get_Item" );
            }
            // Reached when no branch returns, for example when no channel path contains the given
            // text.
            return null;
        }
        #endregion

        #region IEnumerable implementation
        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return FdtChannels.GetEnumerator();
        }

        #endregion

        #endregion
        #region CommunicationUnit overrides

        // allow local altering of components before preparing itself
        protected override void DoUserPrepare( object commCtx )
        {
            // Each channel gets the context and prepares before the base class prepares the unit
            // itself.
            foreach ( FdtChannel channel in FdtChannels )
            {
                ( ( IController )channel ).PrepareToWork( commCtx );
            }
            base.DoUserPrepare( commCtx );
        }

        protected override void DoUserRelease( object commCtx )
        {
            // Channels are released first, and the base release runs only after all of them have
            // been told to release.
            foreach ( FdtChannel channel in FdtChannels )
            {
                ( ( IController )channel ).PrepareToRelease();
            }
            Trace.WriteLineIf( TypeManager.generalTraceSwitch.TraceInfo, "Channels Communication RELEASED" );
            base.DoUserRelease( commCtx );
        }
        #endregion
    }
}
