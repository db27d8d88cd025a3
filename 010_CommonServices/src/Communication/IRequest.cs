namespace CommonServices.Communication
{
	/// <summary>
	/// Common interface for communication requests
	/// Request genesis is initiated by server
	/// Response genesis is initiated by client
	/// </summary>
	public interface IRequest
	{
		//Request invoke id
		string	InvokeId { get; } 
		/// <summary>
		/// The request is matched to its response through InvokeId.
		/// </summary>
		string	RequestName { get; } 
		object	RequestData {get;}
		string	CommunicationSessionRef {get;}
	}
}
