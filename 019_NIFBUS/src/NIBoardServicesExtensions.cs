/*
 * Adds optional tracing around the out-buffer nifReadObject of NIBoardServices. The read runs
 * unchanged and its status is returned as is. When tracing is requested, one line is written under
 * the "NI Operations" category.
 */
using System;
using System.Diagnostics;

namespace NIFBUS
{
    [Flags]
    public enum NIOperationTraceOptions
    {
        No = 0,
        Simple = 0x01
    }

    public static class NIBoardServicesExtensions
    {
        public static int nifReadObject(this NIBoardServices board, uint desc, string name, out byte[] buffer, NIOperationTraceOptions trace = NIOperationTraceOptions.No, string friendlyName = null)
        {
            int result = board.nifReadObject(desc, name, out buffer);

            if(NIOperationTraceOptions.No != trace)
            {
                // E.g. name "A" with friendlyName "B" is shown as "A[B]"; a null or blank
                // friendlyName shows the name alone.
                string strFriendlyName = string.IsNullOrWhiteSpace(friendlyName) ? name : string.Format("{0}[{1}]", name, friendlyName);
                Trace.WriteLine(string.Format("Reading object: {0} finished with code: {1}", strFriendlyName, result), "NI Operations");
            }
            return result;
        }
    }
}
