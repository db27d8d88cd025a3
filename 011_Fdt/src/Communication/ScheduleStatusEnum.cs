/*
 * Three schedule states, which RequestStatistic.ScheduleStatus derives from the current time.
 */
using CommonServices;
using CommonServices.Enterprise.Data;

namespace Fdt.Communication
{
    public enum ScheduleStatusEnum
    {
        Running,
        Waiting,
        Finished
    }
}
