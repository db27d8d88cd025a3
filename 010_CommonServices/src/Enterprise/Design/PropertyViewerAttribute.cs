using System;

namespace CommonServices.Enterprise.Design
{
	/// <summary>
	/// Define the attribute, that is attached to the class,
	/// that extends '<see cref="IDataComponentPropertyViewer"/>' interface. 
	/// </summary>
	[AttributeUsage(AttributeTargets.Class,
					AllowMultiple=false)]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class PropertyViewerAttribute:Attribute
	{
		private readonly Type m_ViewerType			= null;
		
		/// <summary>
		/// Initializes a new instance of the PropertyViewerAttribute class.
		/// </summary>
		/// <param name="viewertype"> System.Type that extends '<see cref="IDataComponentPropertyViewer"/>' interface. </param>
		/// <exception cref="System.ArgumentException">Viewer is not windows control!</exception>
		/// <exception cref="System.ArgumentException">Viewer does not implement 'IDataComponentPropertyViewer' interface!'</exception>
		public PropertyViewerAttribute(Type viewertype)
		{
			// Interfaces are matched by simple name, so any interface named IWin32Window or
			// IDataComponentPropertyViewer passes, whatever its namespace.
			Type 	actControlInterface = viewertype.GetInterface("IWin32Window");
			// These checks run when the attribute is built, which happens when attributes are read
			// through reflection, so a bad viewer type throws there rather than at compile time.
			if (actControlInterface == null)
					throw new ArgumentException("Viewer is not windows control!","viewertype");
			
			actControlInterface = viewertype.GetInterface("IDataComponentPropertyViewer");
			if (actControlInterface == null)
				throw new ArgumentException("Viewer does not implement 'IDataComponentPropertyViewer' interface!","viewertype");
			// A null viewertype fails on the first GetInterface call before reaching here.
			m_ViewerType = viewertype;
		}	
		
		/// <summary>
		/// Get the type of this <see cref="PropertyViewerAttribute"/> attirbute
		/// </summary>
		public Type ViewerType
		{
			get
			{
				return m_ViewerType ;
			}
		}
	}
}
