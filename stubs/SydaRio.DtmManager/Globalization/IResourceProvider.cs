// Stand-in for SydaRio.DtmManager.Globalization.IResourceProvider of the outside DTM framework:
// hands out the resource translators of a DTM or user interface, by module name or the default one.
namespace SydaRio.DtmManager.Globalization
{
    public interface IResourceProvider
    {
        IResourceTranslator GetTranslator(string resourceModule);

        IResourceTranslator GetDefaultTranslator();
    }
}
