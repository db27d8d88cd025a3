/*
 * Holds shared formatting values: a separator character and composite format strings for event,
 * exception and command log lines. It also holds an XML log item template, date formats,
 * fixed-point number formats and two integer limits.
 */
namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
    public static class AppContants
    {

        public static readonly char LISTVIEWSEPARATOR = (char)0x8;
        /// <summary>
        /// {0} is the separator placed between the values {1} to {4}. EXCEPTIONFORMAT and
        /// COMMANDLOGFORMAT follow the same scheme with three and two values.
        /// </summary>
        public static readonly string EVENTLOGFORMAT = "{1}{0}{2}{0}{3}{0}{4}";
        public static readonly string LOGXMLFORMAT = "<item><a>{0}</a><a>{1}</a><a>{2}</a><a>{3}</a></item>";
        public static readonly string EXCEPTIONFORMAT = "{1}{0}{2}{0}{3}";
        public static readonly string DATEFORMAT = "yyyy-MM-dd HH:mm:ss:fff";
        public static readonly string DATEFORMAT_FILE = "yyyyMMddHHmmss";
        public static readonly string SQLDATEFORMAT = "yyyy-MM-dd HH:mm:ss.fff";

        
        public static readonly string COMMANDLOGFORMAT = "{1}{0}{2}";
        public static readonly string EnvironmentStationID = "Station1";
        public static readonly string LocalHostName = "localhost";
        /// <summary>
        /// Fixed-point with three decimals, so 1.23456 formats as "1.235". The _1 and _2 variants
        /// keep one and two decimals.
        /// </summary>
        public static readonly string REPORT_FLOATDATA_FORMAT = "F3";
        public static readonly string REPORT_FLOATDATA_FORMAT_1 = "F1";
        public static readonly string REPORT_FLOATDATA_FORMAT_2 = "F2";
        public static readonly int BAD_PASSWORD_ATTEMPTS_LIMIT = 5;
        public static readonly int LOCKOUT_TIME_THRESHOLD = 10;
    }
}
