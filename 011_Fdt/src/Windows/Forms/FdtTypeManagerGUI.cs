using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Serialization.Formatters;

namespace Fdt.Windows.Forms
{
    ///<summary>
    ///Base class to GUI User Control
    ///derived from UserControl
    ///</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class FdtTypeManagerGUI : UserControl, Jigfdt.Fdt100.IDtmActiveXControl
    {
        #region Protected Fields
        /// <summary>
        /// The invoke id given to Init, kept so that PrepareToRelease can hand the same id back to
        /// the owner's ReleaseUI.
        /// </summary>
        protected  string m_InvokeId;
        /// <summary>
        /// Set in Init by casting the DTM to FdtTypeManager; if the DTM is of another type the cast
        /// throws and Init returns false.
        /// </summary>
        protected FdtTypeManager m_GUIOwner;     
        #endregion

        #region Private Fields

        private System.ComponentModel.Container components = null;
        private License m_License;

        /// <summary>
        /// Created only when Init receives a DTM from another AppDomain; it stays null otherwise,
        /// and PrepareToRelease then skips the channel teardown.
        /// </summary>
        private TcpChannel m_RemotingChannel;
        /// <summary>
        /// True only after RegisterChannel succeeded, so PrepareToRelease unregisters only a
        /// channel that was actually registered.
        /// </summary>
        private bool m_bRemotingChRegistered = false;       
        #endregion

        #region Constructor
        protected FdtTypeManagerGUI()
        {
            InitializeComponent();
        }
        #endregion

        #region Protected Methods
        protected override void Dispose(bool disposing)
        {
          
            // m_License is disposed only on an explicit Dispose; InitializeComponent always
            // creates components, so here the check in practice follows disposing.
            if (disposing && components != null)
            {
                if (m_License != null)
                    m_License.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
        #endregion

        #region IDtmActiveXControl Members
        [CLSCompliant(false)]
        public bool Init(string invokeId, string functionCall, Jigfdt.Fdt100.IDtm dtm)
        {
            try
            {
                // A TCP channel is set up and the proxy is rebuilt only when the DTM lives outside
                // this AppDomain; a local DTM goes straight to the cast below.
                if (RemotingServices.IsObjectOutOfAppDomain(dtm))
                {          
                    try
                    {
                        IDictionary props = new Hashtable();
                        // With typeFilterLevel Full the binary server sink deserializes all types,
                        // and rejectRemoteRequests makes the channel accept only local
                        // connections.
                        props["typeFilterLevel"] = "Full";
                        props["name"] = "NICommDTMActiveX";
                        props["rejectRemoteRequests"] = true;
                        int port = 4226;
                        bool bFound = false;
                        // Tries ports 4226 through 4325 in order. For example, if 4226 is taken,
                        // the TcpChannel constructor throws, nothing is found yet, and i = 1 tries
                        // 4227.
                        for (int i = 0; i < 100 && !bFound; i++)
                        {
                            props["port"] = port + i;
                            try
                            {
                                m_RemotingChannel = new TcpChannel(props, new BinaryClientFormatterSinkProvider(), new BinaryServerFormatterSinkProvider(props, null));
                                try
                                {
                                    ChannelServices.RegisterChannel(m_RemotingChannel);
                                    m_bRemotingChRegistered = true;
                                }
                                catch (Exception ex1)
                                {
                                    string err = ex1.Message;
                                }
                                // Set once the channel is constructed, even if registration threw,
                                // so the search stops and m_bRemotingChRegistered stays false.
                                bFound = true;
                            }
                            catch (Exception ex)
                            {
                                string err = ex.Message;
                            }
                        }

                                           
                    }
                    catch (Exception ) 
                    { 
                    }

                    try
                    {
                        // Rebuilds the proxy from its ObjRef after the channel is set up; if this
                        // throws, the original dtm is kept.
                        ObjRef objRef = RemotingServices.GetObjRefForProxy((MarshalByRefObject)dtm);

                        object remDtm = RemotingServices.Unmarshal(objRef);            
                
                        dtm = (Jigfdt.Fdt100.IDtm)remDtm;
                    }
                    catch (Exception ex)
                    {
                        string err = ex.Message;
                    }                
                }


                m_InvokeId = invokeId;
                m_GUIOwner = (FdtTypeManager)dtm;

                bool bret = false;
                // OnInit must run on the control's UI thread; a call from another thread goes
                // through Invoke, and the boxed bool it returns is unboxed.
                if (InvokeRequired)
                    bret = (bool)Invoke(new OnAxInitDelegate(OnInit), new object[]{invokeId, functionCall, dtm});
                else
                    bret = OnInit(invokeId, functionCall, dtm);

                // The owner gets this control through InitUI only after OnInit accepted the call.
                if (bret)
                {
                    m_GUIOwner.InitUI(invokeId, this);
                }

                return bret;
            }
            catch
            {
                // Any exception, including a failed cast to FdtTypeManager, makes Init return
                // false.
                return false;
            }
        }

        public bool PrepareToRelease()
        {
            bool bRet = false;

            if (InvokeRequired)
                bRet = (bool)Invoke(new OnAxPrepareToReleaseDelegate(OnPrepareToRelease));
            else
                bRet = OnPrepareToRelease();

            // If the derived control refuses release, neither ReleaseUI nor the channel teardown
            // runs, so a later call can try again.
            if (bRet)
            {
                 m_GUIOwner.ReleaseUI(m_InvokeId);

                if (m_RemotingChannel != null)
                {            
                    if (m_bRemotingChRegistered)
                    {
                        ChannelServices.UnregisterChannel(m_RemotingChannel);
                        m_bRemotingChRegistered = false;
                    }
                    m_RemotingChannel = null;
                }
            }
           
            return bRet;
        }
        #endregion

        #region Protected Virtual
        /// <summary>
        /// Hook for derived controls, always called on the UI thread; returning false stops Init
        /// before the owner sees the control.
        /// </summary>
        protected virtual bool OnInit(string invokeId, string functionCall, Jigfdt.Fdt100.IDtm dtm)
        {
            return true;
        }

        /// <summary>
        /// Hook for derived controls, called on the UI thread before the owner releases the UI.
        /// </summary>
        protected virtual bool OnPrepareToRelease()
        {
            return true;
        }
        #endregion

        #region Delegates
        /// <summary>
        /// Signatures used by Invoke to marshal the hooks onto the UI thread.
        /// </summary>
        private delegate bool OnAxInitDelegate(string invokeId, string functionCall, Jigfdt.Fdt100.IDtm dtm);
        private delegate bool OnAxPrepareToReleaseDelegate();
        #endregion
    }

}
