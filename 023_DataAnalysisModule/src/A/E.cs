namespace A
{
    /// <summary>
    /// Hidden string provider: its values are not in the tree. Each member the code calls is declared with no value.
    /// </summary>
    internal static class E
    {
        public static readonly string A;
        public static readonly string A1;
        public static readonly string B1;
        public static readonly string C;
        public static readonly string C1;
        public static readonly string DD;
        public static readonly string P;
        public static readonly string P1;
        public static readonly string T;
        public static readonly string a1;
        public static readonly string b;
        public static readonly string c1;
        public static readonly string n;
        public static readonly string s;
        public static readonly string t;
        public static readonly string u;
        public static readonly string v;
        public static readonly string w;
        public static readonly string x;
        public static readonly string y;
        public static readonly string z;
    }
}
