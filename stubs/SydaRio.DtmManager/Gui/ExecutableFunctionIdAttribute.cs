// Stand-in for SydaRio.DtmManager.Gui.ExecutableFunctionIdAttribute of the outside DTM framework:
// marks a constant that is the id of an executable function of the DTM.
using System;

namespace SydaRio.DtmManager.Gui
{
    [AttributeUsage(AttributeTargets.Field, Inherited = false)]
    public sealed class ExecutableFunctionIdAttribute : Attribute
    {
    }
}
