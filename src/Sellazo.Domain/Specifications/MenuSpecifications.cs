/*
 * Builds a Menu filter that matches case-insensitively when the text occurs anywhere inside
 * ApplicationCode, starting from a match-all specification.
 */
using System;
using System.Linq;
using Sellazo.Domain.Entities;
using Sellazo.Domain.Core.Specification;
using System.Linq.Expressions;


namespace Sellazo.Domain.Specifications
{
    public class MenuSpecifications
    {
        public static ISpecification<Menu> ApplicationCodeFullText(string text)
        {
            Specification<Menu> filter = new TrueSpecification<Menu>();

            // Null, empty or whitespace-only text leaves the match-all filter, so every menu
            // passes.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var lFilterApplicationCode = new DirectSpecification<Menu>(c => c.ApplicationCode.ToLower().Contains(text.ToLower()));

                // ANDing with the true specification adds no restriction; "ERP" matches code
                // "erp-main".
                filter = filter & (lFilterApplicationCode);
            }
            return filter;
        }
    }    
}
