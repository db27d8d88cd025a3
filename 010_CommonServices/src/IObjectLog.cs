/*
 * Log sink tracking objects by id: creation, release and state text.
 */
namespace CommonServices
{
	public interface IObjectLog
	{
		void ObjectCreated(object v_Object, string v_ObjectId);
		void ObjectReleased(string v_ObjectId);
		void ObjectState(string v_ObjectId, string v_ObjectState);
	}
}
