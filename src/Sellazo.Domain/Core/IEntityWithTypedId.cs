/*
 * Key contract for entities; Repository requires the int form.
 */
namespace Sellazo.Domain.Core
{
    public interface IEntityWithTypedId<TId>
    {
        TId Id { get; set; }
    }
}
