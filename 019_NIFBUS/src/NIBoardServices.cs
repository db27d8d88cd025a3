/*
 * Wraps the board communication calls of NIFBUSFMSServices in a MarshalByRefObject, so one class
 * serves both as a local caller and as a .NET Remoting client of a gateway. The static constructor
 * reads the "gateway" app setting once into strGatewayUrl and probes it. Each instance constructor
 * then builds an m_Remote proxy to that URL when one is set. Every public method first checks
 * m_Remote: when it is non-null, the same call is forwarded to the proxy; otherwise
 * NIFBUSFMSServices is called in this process. The list and object-read methods add buffer sizing
 * on top of the raw calls: they probe for a count, allocate, retry while the status is
 * STATUS_BUFFER_TOO_SMALL, and trim the result to the count returned.
 */
using System;
using System.Linq;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Threading;
using FF.FMS;
using FF.FMS.NIFBUSDefinitions;
using FF.FMS.Services;
using System.Diagnostics;

namespace NIFBUS
{
    /// <summary>
    /// NI board services wrapper class
    /// A Client side class used to communicate with the Gateway.
    /// </summary>
    [ComVisible(false)]
    public class NIBoardServices : MarshalByRefObject
    {
        
        /// <summary>
        /// Runs once per AppDomain before the class is first used, so strGatewayUrl is fixed for
        /// the life of the process. Any exception from reading the setting or contacting the
        /// gateway is caught here and only traced.
        /// </summary>
        static NIBoardServices()
        {
            try
            {
                Trace.WriteLine(GetTime() + " Serching for gateway ...");
   
                // Step 1 grab gateway url from config file...
                AppSettingsReader objReader = new AppSettingsReader();
                // AppSettingsReader.GetValue throws when the key is missing, which lands in the
                // catch below. An empty value leaves every instance with a null m_Remote, so all
                // calls run locally.
                strGatewayUrl = (String)objReader.GetValue("gateway", typeof(String));

                if (0 == strGatewayUrl.Length)
                {
                    Trace.WriteLine(GetTime() + " NOT DEFINED");
                    return;
                }

                Trace.WriteLine(GetTime() + " FOUND Url:" + strGatewayUrl);
                
                // Step 2 test gateway...NOTE: Maybe this should go in another function
                Trace.WriteLine(GetTime() + " Testing the gateway...");
                // Activator.GetObject only builds a proxy and does not contact the server, so the
                // TestRemote call below is what actually exercises the connection; its result
                // string is traced.
                NIBoardServices gw = (NIBoardServices)Activator.GetObject(typeof(NIBoardServices), strGatewayUrl);
                Trace.WriteLine(GetTime() + " " + gw.TestRemote());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(GetTime() + " FAILED with error: " + ex.Message);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public NIBoardServices()
        {
            try
            {
                // With no gateway URL, m_Remote stays null and every method runs the local
                // NIFBUSFMSServices call.
                if(strGatewayUrl.Length==0)
                {
                    return;
                }

                m_Remote = (NIBoardServices)Activator.GetObject(typeof(NIBoardServices), strGatewayUrl);
                return;
            }
            catch (Exception ex)
            {
                // A failure here is only traced; m_Remote then stays null, so the instance falls
                // back to local calls without the caller seeing an error.
                Trace.WriteLine(GetTime() + " Error instantiating gateway: " + ex.Message);
                return;
            }
        }

        /// <summary>
        /// Used for debugging
        /// NOTE: This should be sepecific to each class
        /// </summary>
        static String GetTime()
        {
            return DateTime.Now.ToString();
        }

        /// <summary>
        /// adjust the passed struct array length till the function call completes succesfully
        /// </summary>
        /// <param name="linkId"></param>
        /// <param name="info"></param>
        /// <param name="revision"></param>
        /// <returns></returns>
private int nifGetDeviceList_AdaptSize(uint linkId, out nifDeviceInfo[] info, ref ushort revision)
{
    int nError = -7;
    nifDeviceInfo[] devInfo = null;

    /* Current revision number */
    ushort retRevision = revision;

    /* Size of the array */
    ushort numDevices = 5;

    /* Loop until the buffer is big enough */
    do
    {
        // Capacity grows by three before each try, starting at 8. The callee may rewrite
        // numDevices through the ref, and the next try adds three to whatever it left; e.g. 8,
        // then 11 if the count came back unchanged.
        numDevices += 3;
        // The caller's revision is restored before every attempt, so a revision returned by a
        // failed attempt never feeds the next one.
        retRevision = revision;

        devInfo = new nifDeviceInfo[numDevices];

        nError = nifGetDeviceList(linkId, devInfo, ref numDevices, ref retRevision);

    } while (nError == STATUS_BUFFER_TOO_SMALL);

    info = null;

    // Only on success are the new revision and a copy trimmed to the returned numDevices handed
    // back; on any other status info is null and revision is left unchanged.
    if (nError == STATUS_OK)
    {
        revision = retRevision;
        info = new nifDeviceInfo[numDevices];

        Array.Copy(devInfo, info, numDevices);
    }

    return (nError);
}

        /// <summary>
        /// Test communication with the tool manager (board)
        /// </summary>
public String TestRemote()
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.TestRemote();

    // if not start talking to the tool manager (board)...

    return "OK";
}

        /// <summary>
        /// Get a list of interfaces
        /// </summary>
public nifInterfaceInfo[] GetInterfaceList()

{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.GetInterfaceList();
    /* Initialize variables */
    int nState = 0;
// Zero marks that no session was opened, which the finally block relies on to skip nifClose.
uint nSessionId = 0;

nifInterfaceInfo[] infos;

try
{
    // open session
    nState = nifOpenSession(null, out nSessionId);

    if (nState != STATUS_OK)
    {
        // Errors leave this method as exceptions rather than status codes; the finally block still
        // closes a session that was opened.
        throw new Exception(string.Format("Session to communication board can not be established!\nError code = {0}", nState));
    }

    // A fixed 100 ms pause separates opening the session from querying its interfaces.
    Thread.Sleep(100);

    nState = nifGetInterfaceList(nSessionId, out infos);

    if (nState != STATUS_OK)
    {
        throw new Exception(string.Format("Can not get board interface list!\nError code = {0}", nState));
    }
}
finally
{
    // close session
    if (nSessionId != 0)
    {
        // Close conneciton
        nifClose((UInt32)nSessionId);
    }   
}
return (infos);
}

public int nifGetInterfaceList(uint session_id, out nifInterfaceInfo[] info)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifGetInterfaceList(session_id, out info);

    int nError = STATUS_OK;
    // The count starts at 1 and is bumped before each try, so sizes go 2, 3, 4 and so on, unless
    // the callee writes a different count back through the ref. The loop only ends on a status
    // other than STATUS_BUFFER_TOO_SMALL.
    short numIntf = 1;

    nifInterfaceInfo[] intfInfo = null;

    do
    {
        numIntf++;

        intfInfo = new nifInterfaceInfo[numIntf];

        // Resolves to the ref-count overload further down, which itself forwards or calls
        // NIFBUSFMSServices.
        nError = nifGetInterfaceList(session_id, ref numIntf, intfInfo);

    } while (nError == STATUS_BUFFER_TOO_SMALL);

    info = null;

    if (nError == STATUS_OK)
    {
        // The result holds only the numIntf entries the call reported, not the whole allocated
        // array.
        info = new nifInterfaceInfo[numIntf];

        Array.Copy(intfInfo, info, numIntf);
    }

    return (nError);
}

public int nifGetDeviceList(uint linkId, out nifDeviceInfo[] info, ref ushort revision)

{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifGetDeviceList(linkId, out info, ref revision);

    int nifState= STATUS_OK;
    ushort numDevices = 0;
    ushort retRevision = revision;

    // info is still null here, so the call below passes no buffer and a count of zero to learn how
    // many devices exist.
    info = null;

    /* First check with NULL pointer and 0 size as input parameter */
    nifState = nifGetDeviceList(linkId, info, ref numDevices, ref retRevision);

    // Any other status from the probe is final. STATUS_OK then yields a null info with the
    // revision updated, and an error yields a null info.
    if (nifState == STATUS_BUFFER_TOO_SMALL)
    { /* Get the list again */
        retRevision = revision;

        // If the probe reported a count, one exact-size call is made. A zero count falls back to
        // the growing-buffer loop in nifGetDeviceList_AdaptSize.
        if (numDevices > 0)
        {
            info = new nifDeviceInfo[numDevices];

            nifState = nifGetDeviceList(linkId, info, ref numDevices, ref retRevision);
        }
        else
        {
            /* Use an unknown size */
            /* Allocate a buffer and pre-adapt its size */
            nifState = nifGetDeviceList_AdaptSize(linkId, out info, ref retRevision);
        }
    }

    /* Check again for error */
    if (nifState == STATUS_OK) 
        revision = retRevision;
    else
        info = null;

    return (nifState);
}

public int nifGetVFDList_AdaptSize(uint DeviceId, out nifVFDInfo[] info)

{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifGetVFDList_AdaptSize(DeviceId, out info);

    int nError = -7;
ushort numVfds = 0;

nifVFDInfo[] vfdinfo = null;
info = null;

do
{
    // Sizes go 3, 6, 9 and so on, plus whatever count the callee writes back. Unlike the private
    // device version, this method is public and forwards to the gateway itself.
    numVfds += 3;

    vfdinfo = new nifVFDInfo[numVfds];

    nError = nifGetVFDList(DeviceId, vfdinfo, ref numVfds);

} while (nError == STATUS_BUFFER_TOO_SMALL);

if (nError == STATUS_OK)
{
    info = new nifVFDInfo[numVfds];

    Array.Copy(vfdinfo, info, numVfds);

}

return (nError);
}

public int nifGetVFDList(uint DeviceId, out nifVFDInfo[] info, int retriesOnError = 1, int retryWaitTimeMs = 1000)

{
    // are we a gateway?
    if (m_Remote != null)
    { 
        return m_Remote.nifGetVFDList(DeviceId, out info, 1 , 1000);
    }

    int nError = STATUS_OK;
    ushort numVfds = 0;

    info = null;
    info = null;

    // Each pass probes with info, which is null on the first pass and is reset to null after every
    // failure.
    do
    {
        nError = nifGetVFDList(DeviceId, info, ref numVfds);

        if (nError == STATUS_BUFFER_TOO_SMALL)
        {
            if (numVfds > 0)
            {
                info = new nifVFDInfo[numVfds];

                nError = nifGetVFDList(DeviceId, info, ref numVfds);
            }
            else
            {
                /* Use an unknown size */
                /* Allocate a buffer and pre-adapt its size */
                nError = nifGetVFDList_AdaptSize(DeviceId, out info);
            }
        }

        // Any status other than STATUS_OK counts as one used attempt, whether it came from the
        // probe, the exact-size call or the adapt loop.
        if (nError != STATUS_OK)
        {
            info = null;
            // retriesOnError counts total attempts, not extra ones. The default 1 makes a single
            // attempt with no sleep; 3 gives up to three attempts with two waits of
            // retryWaitTimeMs; zero or less still makes one attempt.
            retriesOnError--;
            // No wait follows the last failed attempt, so the method returns as soon as the budget
            // is spent.
            if (retriesOnError > 0)
                Thread.Sleep(retryWaitTimeMs);
        }

    }
    while (nError != STATUS_OK && retriesOnError>0);

    return (nError);
}

public int nifGetBlockList_AdaptSize(uint VfdId, byte whichTypes, out nifBlockInfo[] info)

{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifGetBlockList_AdaptSize(VfdId, whichTypes, out info);

    int nError = -7;
ushort numBlocks = 0;

nifBlockInfo[] bInfo = null;

do
{
    // Same growth as the VFD loop: 3, 6, 9 and so on, adjusted by any count the callee writes
    // back.
    numBlocks += 3;

    bInfo = new nifBlockInfo[numBlocks];

    nError = nifGetBlockList(VfdId, whichTypes, bInfo, ref numBlocks);

} while (nError == STATUS_BUFFER_TOO_SMALL);

info = null;

if (nError == STATUS_OK)
{
    info = new nifBlockInfo[numBlocks];

    Array.Copy(bInfo, info, numBlocks);

}

return (nError);
}

public int nifGetBlockList(uint VfdId, byte whichTypes, out nifBlockInfo[] info)

{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifGetBlockList(VfdId, whichTypes, out info);

    int nError = STATUS_OK;
ushort numBlocks = 0;

info = null;

// Probe with a null buffer and a zero count. The literal null can only match the array overload,
// since that is the one taking a ref count.
nError = nifGetBlockList(VfdId, whichTypes, null, ref numBlocks);

if (nError == STATUS_BUFFER_TOO_SMALL)
{
    // A reported count gets one exact-size call; a zero count falls back to
    // nifGetBlockList_AdaptSize.
    if (numBlocks > 0)
    {
        info = new nifBlockInfo[numBlocks];

        nError = nifGetBlockList(VfdId, whichTypes, info, ref numBlocks);
    }
    else
    {
        /* Allocate a buffer and pre-adapt its size */
        nError = nifGetBlockList_AdaptSize(VfdId, whichTypes, out info);
    }
}

// Every failure path, including a failed exact-size call, ends with a null info.
if (nError != STATUS_OK)
{
    info = null;
}

return (nError);
}

public int nifReadObject(uint desc, String name, out byte[] buffer)

{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifReadObject(desc, name, out buffer);

    int nError = STATUS_OK;
// The length is a byte, so the buffer is fixed at its maximum of 255 and there is a single attempt
// with no resize loop. The callee writes back through the ref how many bytes it filled.
byte length = 255;

byte[] arrBuf = new byte[length];

nError = nifReadObject(desc, name, arrBuf, ref length);

if (nError != STATUS_OK) 
    arrBuf = null;

buffer = null;

if (arrBuf != null)
{
    // E.g. a reported length of 12 returns a 12-byte array copied from the start of the 255-byte
    // buffer.
    buffer = new byte[length];
    
    Array.Copy(arrBuf, buffer, length);
}

return (nError);
}

public int nifGetObjectDescription(uint desc, string name, out byte[] buffer, Boolean longForm)

{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifGetObjectDescription(desc, name, out buffer,longForm);

    int nError = STATUS_OK;
// Same single 255-byte call and trim as nifReadObject, with longForm passed through unchanged.
byte length = 255;

byte[] arrBuf = new byte[length];

nError = nifGetObjectDescription(desc, name, arrBuf, ref length, longForm);

if (nError != STATUS_OK) 
    arrBuf = null;

buffer = null;

if (arrBuf != null)
{
    buffer = new byte[length];
    Array.Copy(arrBuf, buffer, length);
}

return (nError);
}

public String makeIndex(uint indx)

{
    
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.makeIndex(indx);

    // The index helpers only build strings, but they still go through the gateway when one is
    // configured.
    return NIFBUSFMSServices.makeIndex(indx); 
}

public String makeIndexSubindex(uint indx, uint subindx)

{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.makeIndexSubindex(indx, subindx);

    return NIFBUSFMSServices.makeIndexSubindex(indx,subindx);
}

public String makeBlockIndex(string blockTag, uint indx)

{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.makeBlockIndex(blockTag, indx);

    return NIFBUSFMSServices.makeBlockIndex(blockTag, indx);
}

public int nifClose(uint descriptor)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifClose(descriptor);

    // Also forwarded, so a descriptor obtained through the gateway is closed on the same side that
    // opened it.
    return NIFBUSFMSServices.nifClose(descriptor);
    
}


public int nifOpenSession(Object reserved, out uint session_id)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifOpenSession(reserved, out session_id);

    return NIFBUSFMSServices.nifOpenSession(reserved, out session_id);
}

public int nifOpenLink(uint session_id, byte intfOrDevID, string name, ushort linkID, out uint link_Id)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifOpenLink(session_id, intfOrDevID, name, linkID, out link_Id);

    return NIFBUSFMSServices.nifOpenLink(session_id, intfOrDevID, name, linkID, out link_Id);
}


/// <summary>
/// The ref-count list overloads take a caller-supplied array and a count passed by reference; they
/// are the raw calls that the sizing loops above drive repeatedly.
/// </summary>
public int nifGetInterfaceList(uint session_id, ref short numIntf, nifInterfaceInfo[] info)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifGetInterfaceList(session_id, ref numIntf, info);

    return NIFBUSFMSServices.nifGetInterfaceList(session_id, ref numIntf, info);
}

public int nifGetDeviceList(uint linkId, nifDeviceInfo[] devInfo, ref ushort numDevices, ref ushort revision)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifGetDeviceList(linkId, devInfo, ref numDevices, ref revision);

    return NIFBUSFMSServices.nifGetDeviceList(linkId, devInfo, ref numDevices, ref revision);
}

public int nifGetVFDList(uint DeviceId, nifVFDInfo[] vfdInfos, ref ushort numVfds)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifGetVFDList(DeviceId, vfdInfos, ref numVfds);

    return NIFBUSFMSServices.nifGetVFDList(DeviceId, vfdInfos, ref numVfds);
}

public int nifGetBlockList(uint VfdId, byte whichTypes, nifBlockInfo[] blockInfos, ref ushort numBlocks)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifGetBlockList(VfdId, whichTypes, blockInfos, ref numBlocks);

    return NIFBUSFMSServices.nifGetBlockList(VfdId, whichTypes, blockInfos, ref numBlocks);
}

public int nifOpenPhysicalDevice(uint linkId, byte tagOrDevID, string name, out uint outDesc)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifOpenPhysicalDevice(linkId, tagOrDevID, name, out outDesc);

    return NIFBUSFMSServices.nifOpenPhysicalDevice(linkId, tagOrDevID, name, out outDesc);
}

public int nifOpenVfd(uint desc, string name, out uint outDesc)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifOpenVfd(desc, name,  out outDesc);

    return NIFBUSFMSServices.nifOpenVfd(desc, name, out outDesc);
}

public int nifOpenBlock(uint desc, string name, out uint outDesc)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifOpenBlock(desc, name, out outDesc);

    return NIFBUSFMSServices.nifOpenBlock(desc, name, out outDesc);
}

public int nifDownloadDomain(uint VfdId, ushort index, string fileName)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifDownloadDomain(VfdId, index, fileName);

    return NIFBUSFMSServices.nifDownloadDomain(VfdId, index, fileName);
}

public int nifGetObjectName(uint nifDesc, string strName, out string strObjectName)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifGetObjectName(nifDesc, strName, out strObjectName);

    return NIFBUSFMSServices.nifGetObjectName(nifDesc, strName, out strObjectName);
}

public int nifReadObject(uint desc, string name, byte[] buffer, ref byte lenght)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifReadObject(desc, name, buffer, ref lenght);

    return NIFBUSFMSServices.nifReadObject(desc, name, buffer, ref lenght);
}

public int nifWriteObject(uint desc, string name, byte[] buffer, byte lenght)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifWriteObject(desc, name, buffer, lenght);

    return NIFBUSFMSServices.nifWriteObject(desc, name, buffer, lenght);
}

public int nifStartupCM(uint windowStyle, uint timeout)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifStartupCM(windowStyle, timeout);

    return NIFBUSFMSServices.nifStartupCM(windowStyle, timeout);
}

public int nifSetTag(uint ud, string tag)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifSetTag(ud, tag);

    return NIFBUSFMSServices.nifSetTag(ud, tag);
}

public int nifClear(uint desc, byte clear)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifClear(desc, clear);

    return NIFBUSFMSServices.nifClear(desc, clear);
}

public int nifSetAddress(uint desc, ushort addr)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifSetAddress(desc, addr);

    return NIFBUSFMSServices.nifSetAddress(desc, addr);
}

public int nifGetObjectDescription(uint desc,
                                   string name,
                                   byte[] buffer,
                                   ref byte lenght,
                                   bool longForm)
{
    // are we a gateway?
    if (m_Remote != null)
        return m_Remote.nifGetObjectDescription(desc, name, buffer, ref lenght, longForm);

    return NIFBUSFMSServices.nifGetObjectDescription(desc, name, buffer, ref lenght, longForm);
}

        /// <summary>
        /// These are the only two statuses the sizing logic branches on; -7 is the one that makes
        /// the loops grow their buffer and try again.
        /// </summary>
        private const int STATUS_OK = 0;
        private const int STATUS_BUFFER_TOO_SMALL = -7;

        /// <summary>
        /// Set once in the static constructor and shared by every instance in the process.
        /// </summary>
        private static String strGatewayUrl;
        /// <summary>
        /// Non-null means this instance is a client, and every call is forwarded to this proxy.
        /// </summary>
        private NIBoardServices m_Remote = null;
    }

}
