// Stand-in for SydaRio.DtmManager.Gui.DtmUserInterfaceFunctionAttribute of the outside DTM framework: registers a user
// interface function class under its function id.

using System;

namespace SydaRio.DtmManager.Gui
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class DtmUserInterfaceFunctionAttribute : Attribute
    {
        public DtmUserInterfaceFunctionAttribute(int functionId)
        {
            FunctionId = functionId;
        }

        public int FunctionId { get; private set; }
    }
}
