/*
 * Lists error classes; vfdstate is set to 1, so the rest run from 2 to 8.
 */
#pragma warning disable 1591

namespace Fdt.Communication
{
    public enum ErrorClassEnum
    {
        vfdstate = 1,
        applicationreference,
        definition,
        resource,
        service,
        access,
        od,
        other
    }
}
