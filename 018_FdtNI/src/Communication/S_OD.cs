/*
 * Keeps a byte buffer without parsing it and hands the same array back through OriginalBuffer for
 * display in a property grid.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace Fdt.NI.Communication
{
	[ComVisible(false)]
	public class S_OD
	{
        private readonly byte[] m_buffer=null;
		public S_OD(byte [] buffer)
		{
			m_buffer = buffer;
		}
		[ListBindable(false), Category("General"), Description("Original buffer"), Bindable(false), Browsable(true)]
        public byte [] OriginalBuffer
        {
            get { return m_buffer; }
            set{}
        }
	}
}
