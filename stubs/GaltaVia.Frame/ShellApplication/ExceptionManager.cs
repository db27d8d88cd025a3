// Stand-in for GaltaVia.FrameShellApplication.ExceptionManager of the frame shell.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>Keeps the errors reported to the shell and traces them; the shell shows them to the user.</summary>
    public class ExceptionManager : IExceptionManager
    {
        private readonly List<string> _reported = new List<string>();

        /// <summary>The reported errors, oldest first, as "object: message".</summary>
        public IList<string> Reported
        {
            get { lock (_reported) { return _reported.ToList(); } }
        }

        public void HandleException(Exception exception)
        {
            Report(null, exception.Message);
        }

        public void HandleException(Exception exception, bool silent)
        {
            Report(null, exception.Message);
        }

        public void HandleException(IFrameObjectDescriptor descriptor, Exception exception)
        {
            Report(descriptor, exception.Message);
        }

        public void HandleException(IFrameObjectDescriptor descriptor, Exception exception, bool silent)
        {
            Report(descriptor, exception.Message);
        }

        public void HandleException(IFrameObjectDescriptor descriptor, string message)
        {
            Report(descriptor, message);
        }

        public void HandleException(IFrameObjectDescriptor descriptor, string message, bool silent)
        {
            Report(descriptor, message);
        }

        public void HandleException(IFrameObjectDescriptor descriptor, string message, Exception exception)
        {
            Report(descriptor, message == null ? exception.Message : message + " " + exception.Message);
        }

        private void Report(IFrameObjectDescriptor descriptor, string message)
        {
            string entry = (descriptor == null ? string.Empty : descriptor.Name + ": ") + message;
            lock (_reported)
            {
                _reported.Add(entry);
            }
            Trace.TraceError(entry);
        }
    }
}
