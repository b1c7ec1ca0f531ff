/*
 * Person service that adds a name search to the inherited operations: GetNameLike builds a
 * full-text specification, runs it through the repository and maps the matches to PersonDTO
 * objects.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Sellazo.Application;
using Sellazo.Application.DTO;
using Sellazo.Domain;
using Sellazo.Domain.Entities;
using Sellazo.Domain.Repositories;
using Sellazo.Domain.Specifications;
using Sellazo.Service.Core;

namespace Sellazo.Service
{
    public class PersonService : RepositoryService<Person, PersonDTO, int>, IPersonService
    {
        public PersonService(IPersonRepository repository)
            : base(repository)
        {
        }

        /// <summary>
        /// The matching rule comes from PersonSpecifications.NameFullText.
        /// </summary>
        public IList<PersonDTO> GetNameLike(string name)
        {

            return Repository.AllMatching(PersonSpecifications.NameFullText(name)).ProjectedAsCollection<PersonDTO, int>();
        }

    }
}
