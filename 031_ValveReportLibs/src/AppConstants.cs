/*
 * Holds shared string constants: a cache key and a date display format.
 */
namespace ValveReportLibs
{
    public class AppConstants
    {
       
         
        public const string Reference_cache_key = "reference_cache_key";
        public const string FullDateFormat = "MMM dd, yyyy";
    }
}
