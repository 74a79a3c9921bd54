/*
 * Base for key types; equality comes from ValueObject, comparing fields.
 */
namespace Syvetix.Abstractions.Domain
{
    public abstract class Key : ValueObject<Key>
    {
        protected Key() { }
    }
}
