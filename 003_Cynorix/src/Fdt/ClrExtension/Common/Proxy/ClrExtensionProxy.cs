using System.IO;

namespace Cynorix.ClrExtension.Common.Proxy
{
    /// <summary>
    /// The extension proxy a frame creates from the CLR extension manifest. Every loader it hands
    /// out is a surrogate process of its own for that target and configuration, ended when the
    /// loader is disposed.
    /// </summary>
    public class ClrExtensionProxy : IClrExtensionProxy
    {
        /// <summary>
        /// The surrogate program lies beside this assembly; it is built for CLR 4 and any CPU and
        /// is started whatever the target.
        /// </summary>
        private const string SurrogateProgramFileName = "CynorixSurrogate.exe";

        public IObjectLoader GetObjectLoader(SurrogateTarget surrogateTarget, SurrogateConfiguration surrogateConfiguration)
        {
            string surrogateProcessPath = Path.Combine(Path.GetDirectoryName(typeof(ClrExtensionProxy).Assembly.Location), SurrogateProgramFileName);
            return new SurrogateProcess(surrogateProcessPath, surrogateConfiguration);
        }
    }
}
