// Stand-in for OEMFDTContainer.Runtime.RuntimeFactory of the outside OEM FDT container runtime:
// creates the runtime frame from its configuration XML and the FDT 1.2 to FDT 2 project converter.
using OEMFDTContainer.Runtime.Callbacks;
using OEMFDTContainer.Runtime.DbAdapterConverter;
using OEMFDTContainer.Runtime.Impl;

namespace OEMFDTContainer.Runtime
{
    public static class RuntimeFactory
    {
        public static IRuntimeFrame CreateRuntimeFrame(string configurationXml)
        {
            return new RuntimeFrame(configurationXml);
        }

        public static IDbAdapterConverter CreateDbAdapterConverter(ILogEventListener logEventListener)
        {
            return new Impl.DbAdapterConverter();
        }
    }
}
