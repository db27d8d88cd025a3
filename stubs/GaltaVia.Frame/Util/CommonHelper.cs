// Stand-in for GaltaVia.FrameUtil.CommonHelper of the frame shell.
using System.Globalization;
using System.Threading;
namespace GaltaVia.FrameUtil
{
    /// <summary>Thread set-up shared by the shell's worker threads.</summary>
    public static class CommonHelper
    {
        /// <summary>
        /// Gives the current thread the program's culture (app setting "Culture"); without the setting
        /// the thread keeps its own.
        /// </summary>
        public static void SetCurrentThreadCultureInfo()
        {
            string culture = OptionManager.GetInstance().GetAppSettings("Culture");
            if (!string.IsNullOrEmpty(culture))
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            }
        }
    }
}
