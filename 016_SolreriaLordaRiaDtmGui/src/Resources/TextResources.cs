namespace Solreria.LordaRia.Dtm.Gui.Resources
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The string table of the DTM's screens (TextResources.resx); the screens' resource
    /// translators look their tokens up in it.
    /// </summary>
    public class TextResources
    {
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("Solreria.LordaRia.Dtm.Gui.Resources.TextResources", typeof(TextResources).Assembly);
                }

                return resourceManager;
            }
        }

        public static CultureInfo Culture { get; set; }

        public static string Pages
        {
            get { return ResourceManager.GetString("Pages", Culture); }
        }

        public static string NetworkSettings
        {
            get { return ResourceManager.GetString("NetworkSettings", Culture); }
        }

        public static string Page1
        {
            get { return ResourceManager.GetString("Page1", Culture); }
        }

        public static string Page2
        {
            get { return ResourceManager.GetString("Page2", Culture); }
        }
    }
}
