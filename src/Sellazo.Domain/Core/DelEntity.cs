/*
 * An Entity subclass that adds no members of its own.
 */
namespace Sellazo.Domain.Core
{
    public class DelEntity : Entity
    {
    }
}
