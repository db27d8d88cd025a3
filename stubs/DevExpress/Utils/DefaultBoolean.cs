// Stand-in for DevExpress.Utils.DefaultBoolean (DevExpress reporting suite, not served).
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}
