/*
 * Runs a small end-to-end demo. It sets up the container and database and registers the three DTO
 * services. Then, inside one container scope, it seeds a country, two people and two menus and
 * prints what the queries return. The container is assigned first so that every later registration
 * and resolve goes through that same IoC.Container instance.
 */
#:project ../Sellazo.csproj
#:property PublishAot=false

using System;
using System.Linq;
using Castle.MicroKernel.Lifestyle;
using Sellazo.Application.DTO;
using Sellazo.Domain.Repositories;
using Sellazo.Domain.Specifications;
using Sellazo.Infrastructure.Crosscutting.IoC;
using Sellazo.Infrastructure.Crosscutting.Windsor;
using Sellazo.Service;
using Sellazo.Service.Core;

IoC.Container = new WindsorContainer();
Bootstrapper.Initialise();
IoC.Container.Register(typeof(ICountryService), typeof(CountryService));
IoC.Container.Register(typeof(IMenuService), typeof(MenuService));
IoC.Container.Register(typeof(IPersonService), typeof(PersonService));

// All resolves happen inside this scope, so scoped components resolved here are shared until the
// block ends and the scope is disposed.
using (WindsorRegistrar.Container().BeginScope())
{
    var countries = IoC.Container.Resolve<ICountryService>();
    var people = IoC.Container.Resolve<IPersonService>();
    countries.Add(new CountryDTO { Name = "Spain" });
    // Reads the new country's Id back by taking the last entry GetAll returns, and links both
    // people to it through CountryID.
    var spain = countries.GetAll().Last().Id;
    people.Add(new PersonDTO { FirstName = "Ana", LastName = "Garcia", CountryID = spain });
    people.Add(new PersonDTO { FirstName = "Luis", LastName = "Martin", CountryID = spain });
    IoC.Container.Resolve<IMenuService>().Add(new MenuDTO { ApplicationCode = "SALES" });
    IoC.Container.Resolve<IMenuService>().Add(new MenuDTO { ApplicationCode = "STOCK" });
    // The p => p.Country include asks for each person's Country to be loaded so that
    // p.Country.Name can be read.
    Console.WriteLine(string.Join(", ", people.GetAll(p => p.Country).Select(p => p.FirstName + " of " + p.Country.Name)));
    Console.WriteLine("Name like 'gar': " + people.GetNameLike("gar").Count);
    // Queries the repository directly with a specification, so it gets entities rather than DTOs.
    var menus = IoC.Container.Resolve<IMenuRepository>().AllMatching(MenuSpecifications.ApplicationCodeFullText("sal"));
    Console.WriteLine("Menus like 'sal': " + menus.Count());
}
