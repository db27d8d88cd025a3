using System.Runtime.InteropServices;
using System.Windows.Forms;
using CommonServices.Enterprise.Design;

namespace Fdt.NI.BoardUtils.Design
{
	/// <summary>
	/// Property viewer of a physical device: shows the selected component's properties in a grid.
	/// </summary>
	[ComVisible(false)]
	public class ctrl_PDProperties : UserControl, IDataComponentPropertyViewer
	{
		private PropertyGrid propertyGrid;
		private object m_DataComponent;

		public ctrl_PDProperties()
		{
			propertyGrid = new PropertyGrid();
			propertyGrid.Dock = DockStyle.Fill;
			propertyGrid.ToolbarVisible = false;
			propertyGrid.HelpVisible = false;
			Controls.Add(propertyGrid);
		}

		public object DataComponent
		{
			get { return m_DataComponent; }
			set
			{
				m_DataComponent = value;
				propertyGrid.SelectedObject = value;
			}
		}
	}
}
