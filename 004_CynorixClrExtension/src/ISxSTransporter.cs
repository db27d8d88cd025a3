/*
 * COM-visible callback that answers a string request of a given type with a string.
 */
using System;
using System.Runtime.InteropServices;

namespace Cynorix.ClrExtension
{
    [ComVisible(true)]
    public interface ISxSTransporter
    {
        String HandleRequest(String request, String type);
    }
}
