using System;
using System.Collections.Generic;		
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using Fdt.NI.BoardUtils;

namespace Fdt.NI
{
   /// <summary>
   /// This class defines all the Persistent data elements which needs to be stored by FDT Frame, This is an Xml file since
   /// Xml Serializer is used.
   /// </summary>
   [ComVisible(false)]
   public class NIBoardDTMPersistentBag : TMPersistentBag
   {                                                                                 
      private int m_NiBoardLinkID;

      /// <summary>
      /// Defaults to multi-channel mode and a 60-second scan timeout until a saved value is read.
      /// </summary>
      private bool m_fMultiChannels = true;
      /// <summary>
      /// This is Positional Discovery Scanning TimeOut value
      /// </summary>
      private int m_PDSanningTimeOut_sec = 60; 
      /// <summary>
      /// Any custom comments by the user
      /// </summary>
      private String m_DTMInstanceComments = string.Empty;
      /// <summary>
      /// Collection of information of previous downloaded domains by NI board card (here a card can have
      /// up to 8 domains)
      /// </summary>
      private List<DownloadDomainInfo> m_DomainsCollection = new List<DownloadDomainInfo>();
     
      /// <summary>
      /// The images that have been defined as VisNodes.
      /// </summary>
      [XmlElement("Image",typeof(ImageSettings))]
      public System.Collections.ArrayList images = new System.Collections.ArrayList();

      /// <summary>
      /// The links that have been defined as VisNodes.
      /// </summary>
      [XmlElement("LinkText",typeof(LinkSettings))]
      public System.Collections.ArrayList links = new System.Collections.ArrayList();

      /// <summary>
      /// The Channels in this instance
      /// </summary>
      [XmlElement("NIChannels", typeof(NIChannelPersistentBag))]
      public System.Collections.ArrayList NIChannels = new System.Collections.ArrayList();
      

      public NIBoardDTMPersistentBag() : base()
      {
      }

      #region Properties

      public bool fMultiChannels
      {
         get { return m_fMultiChannels; }
         set
         {
            m_fMultiChannels = value;
            // Every setter raises a change notice, even when the value is unchanged, so the host
            // saves the bag.
            this.FireChanged(null);
         }
      }

      public int PDSanningTimeOut_sec
      {
         get { return m_PDSanningTimeOut_sec; }
         // Any int is stored; zero or negative values are not rejected.
         set { m_PDSanningTimeOut_sec = value;
         this.FireChanged(null);
         }
      }

      public string DTMInstanceComments
      {
         get { return m_DTMInstanceComments; }
         set
         {
            m_DTMInstanceComments = value;
            this.FireChanged(null);
         }
      }

      public int NiBoardLinkID
      {
         get
         {
            return m_NiBoardLinkID;
         }
         set
         {
            m_NiBoardLinkID = value;
            this.FireChanged(null);
         }
      }

      /// <summary>
      /// Each record is written as a repeated DomainsCollection element with no wrapper. Only
      /// assigning a new list raises a notice; items added to the returned list do not.
      /// </summary>
      [XmlElement("DomainsCollection", typeof(DownloadDomainInfo))]
      public List<DownloadDomainInfo> DomainsCollection
      {
         get { return m_DomainsCollection; }
         set
         {
            m_DomainsCollection = value;
            this.FireChanged(null);
         }
      }

      #endregion

      /// <summary>
      /// Add an image to the persistent collection.
      /// </summary>
      /// <param name="image">The image that is to be added to the persistent collection.</param>
      public int AddImage(ImageSettings image)
      {
         // ArrayList accepts null and duplicates; the returned index is the item's position in
         // images.
         int retValue = this.images.Add(image);
         this.FireChanged(null);
         return retValue;
      }

      /// <summary>
      /// Add a link to the persistent collection.
      /// </summary>
      /// <param name="link">The link that is to be added to the persistent collection.</param>
      public int AddLink(LinkSettings link)
      {
         int retValue = this.links.Add(link);
         this.FireChanged(null);
         return retValue;
      }

      /// <summary>
      /// Add a Channel to the persistent collection.
      /// </summary>
      /// <param name="channel">The Channel that is to be added to the persistent collection.</param>
      public int AddChannel(NIChannelPersistentBag channel)
      {
         // The returned index shifts when RemoveChannel removes an earlier entry, so it holds only
         // until then.
         int index = this.NIChannels.Add(channel);
         this.FireChanged(null);
         return index;
      }

      public void RemoveChannel(int intIndex)
      {
         // An index outside 0..Count-1 throws before the notice is raised, leaving the bag
         // unchanged.
         this.NIChannels.RemoveAt(intIndex);
         this.FireChanged(null);
      }

   }
}
