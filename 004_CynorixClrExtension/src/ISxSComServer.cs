/*
 * COM-visible server contract that takes string-encoded arguments to load UI controls, and starts
 * with a transporter callback.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Cynorix.ClrExtension
{
    [ComVisible(true)]
    public interface ISxSComServer
    {
        /// <summary>
        /// dtmRootPath is passed by ref, so the implementation can change the caller's value.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference")]
        String LoadUiControl(ref String dtmRootPath, String assemblyInfo, String uiFunctionInfo);

        void Start(String serializedInteractionManagerConfiguration, ISxSTransporter callback);
    }
}
