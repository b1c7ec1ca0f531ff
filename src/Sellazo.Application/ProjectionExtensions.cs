/*
 * Maps between entities and DTOs with Mapster's Adapt, which builds a new TProjection and fills
 * the members whose names match. The collection form maps a whole sequence into a new List.
 */
using System.Collections.Generic;
using Mapster;
using Sellazo.Domain.Core;

namespace Sellazo.Application
{
    public static class ProjectionExtensions
    {
        public static TProjection ProjectedAs<TProjection, TId>(this IEntityWithTypedId<TId> item)
        {
            return item.Adapt<TProjection>();
        }

        public static TProjection ProjectedAs<TProjection, TId>(this IBaseObjectWithTypeId<TId> item)
        {
            return item.Adapt<TProjection>();
        }

        public static IList<TProjection> ProjectedAsCollection<TProjection, TId>(this IEnumerable<IEntityWithTypedId<TId>> items)
        {
            return items.Adapt<List<TProjection>>();
        }
    }
}
