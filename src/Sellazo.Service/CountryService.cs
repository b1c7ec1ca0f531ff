/*
 * Country service whose add, delete, update and query operations all come unchanged from
 * RepositoryService, backed by an ICountryRepository.
 */
using Sellazo.Application.DTO;
using Sellazo.Domain;
using Sellazo.Domain.Entities;
using Sellazo.Domain.Repositories;
using Sellazo.Service.Core;

namespace Sellazo.Service
{
    public class CountryService : RepositoryService<Country, CountryDTO, int>, ICountryService
    {
        public CountryService(ICountryRepository repository)
            : base(repository)
        {
        }
    }
}
