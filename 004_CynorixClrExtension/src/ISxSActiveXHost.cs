/*
 * COM-visible contract for loading a UI control from a string object reference.
 */
using System;
using System.Runtime.InteropServices;

namespace Cynorix.ClrExtension
{
    [ComVisible(true)]
    public interface ISxSActiveXHost
    {
        void LoadUiControl(String objectReference);
    }
}
