/*
 * Has no members, so it serializes as an element with no attributes or children.
 */
namespace DorsaRel
{
    public class ValveInfo
    {

    }
}
