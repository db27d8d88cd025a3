/*
 * Ordered, enumerable set of controllers that is itself a controller and exposes its online and
 * next-offline units.
 */
namespace CommonServices.Communication
{
	using System.Collections;

	public interface ICommunicationStack : IController , IEnumerable
	{
		void Add(IController unit);

		IController CurrentOnline
		{
			get;
		}

		IController NextOffline
		{
			get;
		}
	}
}
