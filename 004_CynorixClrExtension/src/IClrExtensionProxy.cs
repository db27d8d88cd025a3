
/*
 * Extension entry point that returns an object loader for a given surrogate target and
 * configuration.
 */
namespace Cynorix.ClrExtension
{
    public interface IClrExtensionProxy
    {
        IObjectLoader GetObjectLoader(SurrogateTarget surrogateTarget, SurrogateConfiguration surrogateConfiguration);
    }
}
