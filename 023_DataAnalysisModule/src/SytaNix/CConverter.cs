/*
 * Declares parameterless static string methods that each return null, so every caller receives
 * null whichever method it calls. Because the class is internal, these methods are reachable only
 * inside this assembly.
 */
namespace SytaNix
{
    /// <summary>
    /// Hidden string provider: its values are not in the tree. Each member the code calls is declared with no value.
    /// </summary>
    internal static class CConverter
    {
        /// <summary>
        /// Since the result is null, members such as Length or Trim throw NullReferenceException on
        /// it, while string.IsNullOrEmpty and concatenation treat it as empty.
        /// </summary>
        public static string B() { return null; }
        public static string CT() { return null; }
        public static string CU() { return null; }
        public static string CV() { return null; }
        public static string Ct() { return null; }
        public static string Cu() { return null; }
        public static string EH() { return null; }
        public static string Eh() { return null; }
        public static string Ek() { return null; }
        public static string Gd() { return null; }
        public static string HL() { return null; }
        public static string HM() { return null; }
        public static string HN() { return null; }
        public static string HO() { return null; }
        public static string HP() { return null; }
        public static string HQ() { return null; }
        public static string HR() { return null; }
        public static string Hk() { return null; }
        public static string Hl() { return null; }
        public static string Hm() { return null; }
        public static string Hn() { return null; }
        public static string Ho() { return null; }
        public static string Hp() { return null; }
        public static string Hq() { return null; }
        public static string V() { return null; }
        public static string a() { return null; }
        public static string b() { return null; }
        public static string da() { return null; }
    }
}
