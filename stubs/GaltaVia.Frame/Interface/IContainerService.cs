// Stand-in for GaltaVia.FrameInterface.IContainerService of the frame shell.
using System.Threading;
namespace GaltaVia.FrameInterface
{
    /// <summary>The shell's service container: add-ins resolve the shell's services through it.</summary>
    public interface IContainerService
    {
        /// <summary>The UI thread's context; null when the shell runs without a UI thread.</summary>
        SynchronizationContext UIExecutionContext { get; }

        T Resolve<T>();
    }
}
