using System.Runtime.InteropServices;
using System.Windows.Forms;
using CommonServices.Enterprise.Design;

namespace Fdt.NI.BoardUtils.Design
{
	/// <summary>
	/// Property viewer of a board component: shows the selected component's properties in a grid.
	/// Each component type names its own subclass, so a viewer is rebuilt when the type changes.
	/// </summary>
	[ComVisible(false)]
	public class ctrl_ComponentProperties : UserControl, IDataComponentPropertyViewer
	{
		private PropertyGrid propertyGrid;
		private object m_DataComponent;

		public ctrl_ComponentProperties()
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
