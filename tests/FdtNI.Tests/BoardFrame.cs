using System;

namespace FdtNI.Tests
{
    /// <summary>
    /// The board DTM started and online in the FDT 1.2 frame of examples/NIBoardDtmHost, for the
    /// tests of one class; released as the frame closes the DTM.
    /// </summary>
    public class BoardFrame : NIBoardDtmHost.Frame, IDisposable
    {
        public BoardFrame()
        {
            Start();
            GoOnline();
        }

        public void Dispose()
        {
            Release();
        }
    }
}
