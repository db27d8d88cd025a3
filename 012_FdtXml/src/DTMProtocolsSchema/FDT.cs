/*
 * A serializable wrapper that holds a single BusCategories element from the data-types schema;
 * when that element is null it is left out.
 */
using System.Xml.Serialization;


namespace Fdt.Xml.DTMProtocolsSchema 
{   
	
	
	public class FDT : CommonServices.Xml.XmlSettingsBase
	{
		private Fdt.Xml.FDTDataTypesSchema.BusCategories m_BusCategories;

		public FDT () 
		{
		}

		[XmlElementAttribute("BusCategories" , Namespace="x-schema:FDTDataTypesSchema.xml")]
		public Fdt.Xml.FDTDataTypesSchema.BusCategories BusCategories
		{
			get
			{
				return m_BusCategories;
			}
			set
			{
				m_BusCategories = value;
			}
		}

	}
	
	
}
