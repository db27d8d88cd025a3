/*
 * Sets the calling thread's number, date and UI culture to en-US with '.' as the decimal
 * separator, so formatting doesn't depend on machine settings.
 */
namespace NextGenReportLibrary
{
    public static class CommonHelper
    {
        public static void SetCurrentThreadCultureInfo()
        {
            var customCulture = new System.Globalization.CultureInfo("en-US");
            customCulture.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = customCulture;
        }
    }
}
