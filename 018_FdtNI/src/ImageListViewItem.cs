/*
 * Extends a Windows Forms list view item with public fields for file name, alias, description,
 * image and device-instance flag.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Fdt.NI
{
	[ComVisible(false)]
	public class ImageListViewItem : ListViewItem
	{
		// member variables
		public string FileName = null;
		public string Alias = null;
		public string Description = null;
		public Image Image = null;
		public bool DeviceInstance = false;
	}
}
