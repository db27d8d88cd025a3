/*
 * Empty base class that every mapped table entity derives from.
 */
namespace SydaRio.FdtContainer.DbAdapter.Domain.Entities
{
    public class Entity
    {
        public Entity()
        {
        }
    }
}
