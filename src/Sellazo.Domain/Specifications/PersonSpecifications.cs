/*
 * Builds a Person filter matching text, case-insensitively, anywhere inside either the first or
 * last name; blank text yields a match-all specification.
 */
using System;
using System.Linq;
using Sellazo.Domain.Entities;
using Sellazo.Domain.Core.Specification;
using System.Linq.Expressions;


namespace Sellazo.Domain.Specifications
{
    public class PersonSpecifications
    {
        public static ISpecification<Person> NameFullText(string text)
        {
            Specification<Person> filter = new TrueSpecification<Person>();

            // Null, empty or whitespace-only text skips both conditions, so all persons pass.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var lFilterFirstName = new DirectSpecification<Person>(c => c.FirstName.ToLower().Contains(text.ToLower()));
                var lFilterLastName = new DirectSpecification<Person>(c => c.LastName.ToLower().Contains(text.ToLower()));

                // With the OR, "ann" matches FirstName "Joanna" or LastName "Hanna"; ANDing with
                // true adds no restriction.
                filter = filter & (lFilterFirstName | lFilterLastName);
            }

            return filter;
        }
    }
}
