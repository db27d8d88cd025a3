using System.ComponentModel.Design.Serialization;

namespace CommonServices.Enterprise.Data.Design
{
	/// <summary>
	/// Design-time code serializer named by DataComponentContainer; it writes and reads the
	/// container as the standard component serializer does.
	/// </summary>
	internal class DataContainerCodeDomSerializer : CodeDomSerializer
	{
	}
}
