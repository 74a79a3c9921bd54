/*
 * Gives an aggregate root a read-only identity typed as Key or a subtype.
 */
namespace Syvetix.Abstractions.Domain
{
    public interface IAggregateRoot<out TKey> where TKey : Key
    {
        TKey ID { get; }
    }
}
