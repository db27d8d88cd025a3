/*
 * Controller that exposes a server-side and a client-side controller.
 */
namespace CommonServices.Communication
{
	public interface IManager: IController
	{
		IController ServerSide {get;}
		IController ClientSide {get;}
	}
}
