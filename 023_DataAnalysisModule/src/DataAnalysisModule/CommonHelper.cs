/*
 * Sets the current thread's culture and UI culture to one built from Constant.CultureName, with
 * its decimal separator replaced by Constant.DecimalSparator. Later number parsing and formatting
 * on that thread use it, and other threads are not affected.
 */
using System.ComponentModel.Design;
using SytaNix.Signature;
using SytaNix;
using System.Globalization;
using System.Threading;

namespace DataAnalysisModule
{
    public static class CommonHelper
    {
        public static void SetCurrentThreadCultureInfo()
        {
            CultureInfo currentCulture = new CultureInfo(Constant.CultureName);
            currentCulture.NumberFormat.NumberDecimalSeparator = Constant.DecimalSparator;//设置小数点格式

            Thread.CurrentThread.CurrentCulture = currentCulture;
            Thread.CurrentThread.CurrentUICulture = currentCulture;
        }
    }
}
