namespace Solreria.LordaRia.Dtm.Gui.Resources
{
    /// <summary>
    /// The string table of the DTM's screens (TextResources.resx); the screens' resource
    /// translators look their tokens up in it by this type's name.
    /// </summary>
    public class TextResources
    {
    }
}
