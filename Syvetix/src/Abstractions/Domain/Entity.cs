/*
 * Base for entities identified by an ID that only derived classes can set.
 */
namespace Syvetix.Abstractions.Domain
{
    public abstract class Entity<TPrimaryKey>
    {
        public TPrimaryKey ID { get; protected set; }

        protected Entity()
        {
        }
    }
}
