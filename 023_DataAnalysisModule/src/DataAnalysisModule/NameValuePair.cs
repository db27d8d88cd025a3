/*
 * Holds one string name and one string value behind plain get/set properties. Both start as null,
 * and nothing checks what is assigned.
 */
using hv;

namespace DataAnalysisModule
{
    public class NameValuePair
    {
        private string left;
        private string right;

        public string Name
        {
            get
            {
                return left;
            }
            set
            {
                left = value;
            }
        }

        public string Value
        {
            get
            {
                return right;
            }
            set
            {
                right = value;
            }
        }
    }
}
