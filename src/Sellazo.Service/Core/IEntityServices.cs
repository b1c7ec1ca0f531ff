/*
 * DTO services for each entity; of the three, only the person service adds a query of its own.
 */
using System.Collections.Generic;
using Sellazo.Application.DTO;
using Sellazo.Domain.Entities;

namespace Sellazo.Service.Core
{
    public interface IMenuService : IRepositoryService<Menu, MenuDTO, int>
    {
    }

    public interface ICountryService : IRepositoryService<Country, CountryDTO, int>
    {
    }

    public interface IPersonService : IRepositoryService<Person, PersonDTO, int>
    {
        /// <summary>
        /// The tests expect a case-insensitive match on either the first or the last name.
        /// </summary>
        IList<PersonDTO> GetNameLike(string name);
    }
}
