// Stand-in for GaltaVia.FrameInterface.IExceptionManager of the frame shell.
using System;
namespace GaltaVia.FrameInterface
{
    /// <summary>Reports errors to the user and the log.</summary>
    public interface IExceptionManager
    {
        void HandleException(Exception exception);

        void HandleException(Exception exception, bool silent);

        void HandleException(IFrameObjectDescriptor descriptor, Exception exception);

        void HandleException(IFrameObjectDescriptor descriptor, Exception exception, bool silent);

        void HandleException(IFrameObjectDescriptor descriptor, string message);

        void HandleException(IFrameObjectDescriptor descriptor, string message, bool silent);

        void HandleException(IFrameObjectDescriptor descriptor, string message, Exception exception);
    }
}
