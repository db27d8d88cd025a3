// Stand-in for OEMFDTContainer.Runtime.ProgressEventArgs of the outside OEM FDT container runtime.
using System;
namespace OEMFDTContainer.Runtime
{
    /// <summary>Progress of a phase of a project operation or of one DTM, in percent.</summary>
    public class ProgressEventArgs : EventArgs
    {
        public enum ProgressType
        {
            Report,
            Phase,
            Dtm
        }

        public ProgressEventArgs(ProgressType progressingType, string message, int progress)
        {
            ProgressingType = progressingType;
            Message = message;
            Progress = progress;
        }

        /// <summary>Progress with a flag telling whether the frame shows it.</summary>
        public ProgressEventArgs(ProgressType progressingType, int progress, string message, bool show)
            : this(progressingType, message, progress)
        {
        }

        public ProgressType ProgressingType { get; private set; }

        public string Message { get; private set; }

        public int Progress { get; private set; }
    }
}
