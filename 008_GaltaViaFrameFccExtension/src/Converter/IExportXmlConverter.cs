using Fdt.Frame.ImportExport;

namespace GaltaVia.FrameFccExtension.Converter
{
	/// <summary>
	/// Converts an FDT1 topology export document into FDT2 import data.
	/// </summary>
	public interface IExportXmlConverter
	{
		/// <summary>
		/// The import data of the last conversion.
		/// </summary>
		TopologyImportExport ImportData { get; }

		/// <summary>
		/// Returns false when the document cannot be converted.
		/// </summary>
		bool ConvertFdt1ExportXmlToFdt2ImportData(string fdt1ExportContent);
	}
}
