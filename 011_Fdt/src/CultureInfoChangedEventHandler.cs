/*
 * Declares a delegate for handlers that take one CultureInfo argument and return nothing.
 */
using CommonServices;
using CommonServices.Enterprise.Data;
using System.Globalization;

namespace Fdt
{
    public delegate void CultureInfoChangedEventHandler(CultureInfo culture);
}
