/*
 * Flat transfer objects that the services pass to callers in place of the Country, Menu and Person
 * entities. Each carries an int Id through IBaseObjectWithTypeId.
 */
using System;

namespace Sellazo.Application.DTO
{
    public class CountryDTO : IBaseObjectWithTypeId<int>
    {
        public int Id { get; set; }
        public String Name { get; set; }
    }

    public class MenuDTO : IBaseObjectWithTypeId<int>
    {
        public int Id { get; set; }
        public String ApplicationCode { get; set; }
        public String LinkName { get; set; }
    }

    public class PersonDTO : IBaseObjectWithTypeId<int>
    {
        public int Id { get; set; }
        public String FirstName { get; set; }
        public String LastName { get; set; }
        /// <summary>
        /// CountryID is the foreign key, while Country holds the related DTO only when a query
        /// includes it.
        /// </summary>
        public int CountryID { get; set; }
        public CountryDTO Country { get; set; }
    }
}
