/*
 * A list view row that also carries an alias, file name and device-instance flag.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace Fdt.NI
{
   [ComVisible(false)]
   public class LinkListViewItem : ListViewItem
   {
      public string Alias;
      public string FileName;
   	
      /// <summary>
      /// Starts false; nothing in this class sets it.
      /// </summary>
      public bool DeviceInstance = false;
   }
}
