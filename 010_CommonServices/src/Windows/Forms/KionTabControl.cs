/*
 * A TabControl whose window gets WS_EX_CONTROLPARENT, so Tab-key navigation can move into the
 * controls on its pages.
 */
using System.Windows.Forms;

namespace CommonServices.Windows.Forms
{
	public class KionTabControl : System.Windows.Forms.TabControl
	{
		public KionTabControl()
		{
		}

		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get 
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x00010000; // WS_EX_CONTROLPARENT
				return cp;
			}
		}
	}
}
