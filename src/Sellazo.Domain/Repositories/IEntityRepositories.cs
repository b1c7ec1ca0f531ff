/*
 * Per-entity repository interfaces with no extra members, giving the container one service type
 * for each entity.
 */
using Sellazo.Domain.Core;
using Sellazo.Domain.Entities;

namespace Sellazo.Domain.Repositories
{
    public interface IMenuRepository : IRepository<Menu, int>
    {
    }

    public interface ICountryRepository : IRepository<Country, int>
    {
    }

    public interface IPersonRepository : IRepository<Person, int>
    {
    }
}
