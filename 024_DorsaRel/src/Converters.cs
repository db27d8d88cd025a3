using System.Text;
using System.Runtime.InteropServices;

namespace DorsaRel
{
    [ComVisible(false)]
    public class Converters
    {
        /// <summary>
        /// Converts the UTF-8 character array to UTF-8 string.
        /// </summary>
        public static string ByteArrayToUTF8String(byte[] characters)
        {
            // A default UTF8Encoding replaces invalid byte sequences with U+FFFD instead of
            // throwing. A null array throws ArgumentNullException.
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetString(characters);
        }

        /// <summary>
        /// Factory method imitating implicit cast from string to byte[]
        /// </summary>
        public static byte[] StringToUTF8ByteArray(string stringVal)
        {
            // The default UTF8Encoding emits no byte order mark, so the result holds only the
            // encoded characters.
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetBytes(stringVal);
        }
    }
}
