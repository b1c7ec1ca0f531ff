/*
 * DTO-facing counterpart of IRepository: callers pass DTOs and write filters and includes against
 * the DTO type. Delete and Update sit where the repository has Remove and Modify.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Sellazo.Service.Core
{
    public interface IRepositoryService<TEntity, TDTOEntity, TId>
    {
        void Add(TDTOEntity item);
        void Delete(TDTOEntity item);
        void Update(TDTOEntity item);
        TDTOEntity Get(TId id, params Expression<Func<TDTOEntity, object>>[] includes);
        IList<TDTOEntity> GetAll(params Expression<Func<TDTOEntity, object>>[] includes);
        IList<TDTOEntity> GetFiltered(Expression<Func<TDTOEntity, bool>> filter, params Expression<Func<TDTOEntity, object>>[] includes);
    }
}
