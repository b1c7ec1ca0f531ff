/*
 * Generic repository over an EF Core context supplied by the container. Add, Remove and Modify
 * only stage changes; nothing is written until UnitOfWork.Commit runs on that same context. Every
 * read goes through Query, which starts from an untracked set. The entities it returns are
 * therefore detached, and they must be passed back to Modify or Remove to change the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Sellazo.Domain.Core;
using Sellazo.Domain.Core.Specification;
using Sellazo.Domain.Entities;
using Sellazo.Domain.Repositories;

namespace Sellazo.Data.Repositories
{
    public class Repository<TEntity> : IRepository<TEntity, int>
        where TEntity : class, IEntityWithTypedId<int>
    {
        protected readonly SellazoContext Context;

        public Repository(SellazoContext context)
        {
            Context = context;
        }

        public IUnitOfWork UnitOfWork
        {
            get { return Context; }
        }

        public void Add(TEntity item)
        {
            Context.Add(item);
        }

        public void Remove(TEntity item)
        {
            Context.Remove(item);
        }

        public void Modify(TEntity item)
        {
            Context.Update(item);
        }

        public TEntity Get(int id, params Expression<Func<TEntity, object>>[] includes)
        {
            // FirstOrDefault gives null when no row has that Id.
            return Query(includes).FirstOrDefault(e => e.Id == id);
        }

        public IEnumerable<TEntity> GetAll(params Expression<Func<TEntity, object>>[] includes)
        {
            return Query(includes).ToList();
        }

        public IEnumerable<TEntity> GetFiltered(Expression<Func<TEntity, bool>> filter, params Expression<Func<TEntity, object>>[] includes)
        {
            return Query(includes).Where(filter).ToList();
        }

        public IEnumerable<TEntity> AllMatching(ISpecification<TEntity> specification)
        {
            // Applies the specification's predicate with no includes, so navigation properties are
            // not loaded.
            return GetFiltered(specification.SatisfiedBy());
        }

        private IQueryable<TEntity> Query(Expression<Func<TEntity, object>>[] includes)
        {
            // A null includes array is treated as empty. Each include is chained onto the
            // untracked set, so two includes a and b give
            // Set.AsNoTracking().Include(a).Include(b).
            return (includes ?? []).Aggregate(Context.Set<TEntity>().AsNoTracking(), (query, include) => query.Include(include));
        }
    }

    /// <summary>
    /// These subclasses add no behaviour; each only binds one entity type to its repository
    /// interface for the container.
    /// </summary>
    public class MenuRepository : Repository<Menu>, IMenuRepository
    {
        public MenuRepository(SellazoContext context)
            : base(context)
        {
        }
    }

    public class CountryRepository : Repository<Country>, ICountryRepository
    {
        public CountryRepository(SellazoContext context)
            : base(context)
        {
        }
    }

    public class PersonRepository : Repository<Person>, IPersonRepository
    {
        public PersonRepository(SellazoContext context)
            : base(context)
        {
        }
    }
}
