// Stand-in for SydaRio.DtmManager.Gui.ExecutableFunctionIdConstantsAttribute of the outside DTM
// framework: marks a class whose constants are the ids of the DTM's executable functions.
using System;

namespace SydaRio.DtmManager.Gui
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ExecutableFunctionIdConstantsAttribute : Attribute
    {
    }
}
