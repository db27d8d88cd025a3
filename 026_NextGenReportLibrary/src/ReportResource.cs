namespace NextGenReportLibrary
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The library's own pictures (ReportResource.resx), looked up by name.
    /// </summary>
    internal class ReportResource
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("NextGenReportLibrary.ReportResource", typeof(ReportResource).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>Icon of the preview's "Export to PDF" button.</summary>
        internal static Icon PDFFile
        {
            get { return (Icon)ResourceManager.GetObject("PDFFile"); }
        }
    }
}
