// Stand-in for SydaRio.DtmManager.Gui.DtmUserInterfaceFunctionControlAttribute of the outside DTM framework: tells the kind
// of control a user interface function shows and whether it is modal.

using System;
using Fdt.Deployment;

namespace SydaRio.DtmManager.Gui
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class DtmUserInterfaceFunctionControlAttribute : Attribute
    {
        public DtmUserInterfaceFunctionControlAttribute(UiControlType controlType)
        {
            ControlType = controlType;
        }

        public UiControlType ControlType { get; private set; }

        public bool IsModal { get; set; }
    }
}
