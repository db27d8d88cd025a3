/*
 * A static class of parameterless methods, each of which returns null as the code stands, so every
 * caller gets a null string. Being internal, it can be reached only from its own assembly. The
 * outcome depends on what the caller does with that null. Concatenation with + treats it as empty
 * text. A member call on it, such as Length or Trim, throws NullReferenceException.
 */
namespace hv
{
    /// <summary>
    /// Hidden string provider: its values are not in the tree. Each member the code calls is declared with no value.
    /// </summary>
    internal static class ij
    {
        /// <summary>
        /// Any two results compare equal with ==, since both are null, so these values cannot tell
        /// one key from another.
        /// </summary>
        public static string CT() { return null; }
        public static string CU() { return null; }
        public static string CV() { return null; }
        /// <summary>
        /// Ct and CT, Cu and CU, and the other pairs that differ only in case are separate methods,
        /// because C# names are case-sensitive; a call must use the exact case.
        /// </summary>
        public static string Ct() { return null; }
        public static string Cu() { return null; }
        public static string D() { return null; }
        public static string Dc() { return null; }
        public static string Dg() { return null; }
        public static string EH() { return null; }
        public static string EI() { return null; }
        public static string EJ() { return null; }
        public static string EK() { return null; }
        public static string EL() { return null; }
        public static string EM() { return null; }
        public static string EN() { return null; }
        public static string Eg() { return null; }
        public static string Eh() { return null; }
        public static string Ei() { return null; }
        public static string Ej() { return null; }
        public static string Ek() { return null; }
        public static string El() { return null; }
        public static string Em() { return null; }
        public static string Eo() { return null; }
        public static string Ep() { return null; }
        public static string Eu() { return null; }
        public static string Ev() { return null; }
        public static string FT() { return null; }
        public static string FZ() { return null; }
        public static string Fc() { return null; }
        public static string Fd() { return null; }
        public static string Fi() { return null; }
        public static string Fk() { return null; }
        public static string Fs() { return null; }
        public static string Fz() { return null; }
        public static string Gd() { return null; }
        public static string Gg() { return null; }
        public static string Hs() { return null; }
        /// <summary>
        /// Used as a Dictionary key, the null result makes the lookup throw ArgumentNullException;
        /// as a string.Format argument it formats as empty text.
        /// </summary>
        public static string a() { return null; }
        public static string aM() { return null; }
        public static string aN() { return null; }
        public static string am() { return null; }
        public static string bx() { return null; }
        public static string c() { return null; }
        public static string cM() { return null; }
        public static string cN() { return null; }
        public static string cw() { return null; }
        public static string eG() { return null; }
        public static string eM() { return null; }
        public static string ea() { return null; }
        public static string ef() { return null; }
        public static string fC() { return null; }
        public static string fF() { return null; }
        public static string fI() { return null; }
        public static string fN() { return null; }
        public static string fV() { return null; }
        public static string fi() { return null; }
        public static string fj() { return null; }
        public static string fl() { return null; }
        public static string hF() { return null; }
        public static string hG() { return null; }
        public static string hH() { return null; }
        public static string hI() { return null; }
        public static string hO() { return null; }
        public static string hU() { return null; }
        public static string hV() { return null; }
        public static string he() { return null; }
        public static string hf() { return null; }
        public static string hg() { return null; }
        public static string hh() { return null; }
        public static string ht() { return null; }
        public static string hu() { return null; }
        /// <summary>
        /// All members have the same body, so the order in which they are declared carries no
        /// meaning.
        /// </summary>
        public static string m() { return null; }
    }
}
