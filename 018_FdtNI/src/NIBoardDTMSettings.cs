/*
 * Holds the board DTM's serializable settings: the remote NIFBUS options, free-text comments, and
 * lists of image and link entries. Changes made through NIBoardComments, AddImage and AddLink call
 * FireChanged. Writing the public fields or lists directly does not.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using Fdt.Xml;
using Fdt.Xml.DTMFunctionsSchema;
using Fdt.Xml.DTMInformationSchema;


namespace Fdt.NI
{
	/// <summary>
	/// Summary description for NIBoardDTMSettings.
	/// </summary>
	[ComVisible(false)]
	public class NIBoardDTMSettings : TMSettings
	{
        private string m_NIBoardComments = string.Empty;  
		/// <summary>
		/// Read together with RemoteInstanceOfNIFBUS by the CommunicationBoard constructor. The
		/// file is passed to RemotingConfiguration.Configure only when the flag is true and this
		/// path is not empty.
		/// </summary>
		public string RemoteNIFBUSConfigPath = string.Empty;

		public bool RemoteInstanceOfNIFBUS = false;

		public string RemoteNIFBExecutablePath = string.Empty;

        /// <summary>
        /// Each list item is written as an Image or LinkText element of the named type, so only
        /// those types belong in these lists.
        /// </summary>
        [XmlElement("Image", typeof(ImageSettings))] 
        public ArrayList images = new ArrayList();
        [XmlElement("LinkText", typeof(LinkSettings))] 
        public ArrayList links = new ArrayList();


		public NIBoardDTMSettings() : base() {}

        public NIBoardDTMSettings(string v_File) : base(v_File) {}
        
        public string NIBoardComments
        {
            get { return m_NIBoardComments; }
            set 
            { 
                m_NIBoardComments = value;
                base.FireChanged(null);
            }
        }

        /// <summary>
        /// Returns the new item's index as given by ArrayList.Add.
        /// </summary>
        public int AddImage(ImageSettings image)
        {
            int pos = this.images.Add(image);
            base.FireChanged(null);
            return pos;
        }

        public int AddLink(LinkSettings link)
        {
            int pos = this.links.Add(link);
            base.FireChanged(null);
            return pos;
        }
	}

    [ComVisible(false)]
    public class ImageSettings
    {
        public string FileName;
        public string Alias;
        public string Description;
        public bool DeviceInstance;

        /// <summary>
        /// The parameterless constructor lets XmlSerializer create instances when reading settings.
        /// </summary>
        public ImageSettings(){}

        public ImageSettings(string fileName, string alias, string description, bool deviceInstance)
        {
            this.FileName = fileName;
            this.Alias = alias;
            this.Description = description;
            this.DeviceInstance = deviceInstance;
        }
    }

    [ComVisible(false)]
    public class LinkSettings
    {
        public string LinkText;
        public string FileName;
        public bool DeviceInstance;

        public LinkSettings(){}

        public LinkSettings(string linkText, string fileName, bool deviceInstance)
        {
            this.LinkText = linkText;
            this.FileName = fileName;
            this.DeviceInstance = deviceInstance;
        }
    }

}
