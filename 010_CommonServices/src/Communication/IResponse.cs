/*
 * Read-only response carrying an invoke id, name, data and session reference.
 */
namespace CommonServices.Communication
{
	public interface IResponse
	{
		//Request invoke id
		string	InvokeId { get; } 
		string	ResponseName { get; } 
		object	ResponseData {get;}
		string	CommunicationSessionRef {get;}
	}
}
