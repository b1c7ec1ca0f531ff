/*
 * Base entity holding the int Id that Repository.Get matches on.
 */
namespace Sellazo.Domain.Core
{
    public class Entity : IEntityWithTypedId<int>
    {
        public int Id { get; set; }
    }
}
