/*
 * Contract for handing a started Process to a manager that registers it.
 */
using System.Diagnostics;

namespace Cynorix.ClrExtension
{
    public interface IChildProcessManager
    {
        void RegisterChildProcess(Process process);
    }
}
