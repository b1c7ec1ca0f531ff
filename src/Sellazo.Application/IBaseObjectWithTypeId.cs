/*
 * Gives DTOs an Id of type TId, the DTO counterpart of IEntityWithTypedId.
 */
namespace Sellazo.Application
{
    public interface IBaseObjectWithTypeId<TId>
    {
        TId Id { get; set; }
    }
}
