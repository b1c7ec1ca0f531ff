/*
 * Person entity with first and last names plus a country, held both as an integer ID and as a
 * Country object.
 */
using System;
using Sellazo.Domain.Core;

namespace Sellazo.Domain.Entities
{
    public class Person : DelEntity
    {

        public String FirstName { get; set; }
        public String LastName { get; set; }
        public int CountryID { get; set; }
        public virtual Country Country { get; set; }

    }
}
