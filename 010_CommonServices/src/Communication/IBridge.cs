namespace CommonServices.Communication
{
	using System.Xml.Serialization;
	using CommonServices;
	
	/// <summary>
	/// Simple interface for that perfoms bridging between client and server
	/// </summary>
	public interface IBridge
	{
		void ForwardRequest();
		void ForwardResponse();
		IServer		ServerSide {get;}
		IClient		ClientSide {get;}
	}
}
