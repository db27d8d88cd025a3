// Stand-in for System.ServiceProcess.ServiceControllerStatus of the .NET Framework:
// the states a Windows service can be in (those the monitor uses, with the framework's values).
namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        Running = 4
    }
}
