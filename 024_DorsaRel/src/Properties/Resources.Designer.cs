namespace DorsaRel.Properties
{
    /// <summary>
    /// The data files of the data manager: the view settings of each device type (named "_"
    /// and the device type, "_2" added for the SVI3 second revision), the report's view setting
    /// and the fault matrix. Each is an XML text kept in the Resources folder; device types with
    /// the same view settings share one file (see Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceManager;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new System.Resources.ResourceManager("DorsaRel.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }

        internal static string _26026
        {
            get { return ResourceManager.GetString("_26026"); }
        }

        internal static string FaultMatrix
        {
            get { return ResourceManager.GetString("FaultMatrix"); }
        }

        internal static string Report
        {
            get { return ResourceManager.GetString("Report"); }
        }
    }
}
