/*
 * Integration tests that each build a fresh SQLite file, container and seed data, then run inside
 * a container scope that Dispose closes. xUnit creates a new instance for every test, so the
 * constructor reruns each time. Parallel runs are turned off because IoC.Container and
 * SellazoContext.ConnectionString are static and shared. The seed relies on the new database
 * numbering rows from 1: Spain is 1, Ana 1, Luis 2, SALES 1 and STOCK 2.
 */
using System;
using System.Linq;
using Castle.MicroKernel.Lifestyle;
using Sellazo.Application;
using Sellazo.Application.DTO;
using Sellazo.Domain.Repositories;
using Sellazo.Domain.Specifications;
using Sellazo.Infrastructure.Crosscutting.IoC;
using Sellazo.Infrastructure.Crosscutting.Windsor;
using Sellazo.Service;
using Sellazo.Service.Core;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sellazo.Tests
{
    public class JobTests : IDisposable
    {
        private readonly IDisposable scope;
        private readonly IPersonService people;
        private readonly IMenuRepository menus;

        public JobTests()
        {
            // This must be set before anything creates a context; the GUID file name keeps each
            // test's database apart.
            Data.SellazoContext.ConnectionString = $"Data Source={Guid.NewGuid()}.db";
            IoC.Container = new WindsorContainer();
            Bootstrapper.Initialise();
            IoC.Container.Register(typeof(ICountryService), typeof(CountryService));
            IoC.Container.Register(typeof(IMenuService), typeof(MenuService));
            IoC.Container.Register(typeof(IPersonService), typeof(PersonService));
            scope = WindsorRegistrar.Container().BeginScope();
            people = IoC.Container.Resolve<IPersonService>();
            menus = IoC.Container.Resolve<IMenuRepository>();
            IoC.Container.Resolve<ICountryService>().Add(new CountryDTO { Name = "Spain" });
            people.Add(new PersonDTO { FirstName = "Ana", LastName = "Garcia", CountryID = 1 });
            people.Add(new PersonDTO { FirstName = "Luis", LastName = "Martin", CountryID = 1 });
            IoC.Container.Resolve<IMenuService>().Add(new MenuDTO { ApplicationCode = "SALES" });
            IoC.Container.Resolve<IMenuService>().Add(new MenuDTO { ApplicationCode = "STOCK" });
        }

        /// <summary>
        /// Closing the scope releases the scoped components resolved in the constructor.
        /// </summary>
        public void Dispose()
        {
            scope.Dispose();
        }

        [Fact]
        public void StartSharesOneContextPerRequest()
        {
            // Two repositories resolved in one scope share one context, so a single Commit saves
            // changes made through either.
            Assert.Same(menus.UnitOfWork, IoC.Container.Resolve<IPersonRepository>().UnitOfWork);
        }

        [Fact]
        public void CountriesUpdateAndDelete()
        {
            var countries = IoC.Container.Resolve<ICountryService>();
            var spain = countries.GetAll()[0];
            spain.Name = "France";
            countries.Update(spain);
            // Finding the country by its new name checks that Update was saved before it is
            // deleted.
            countries.Delete(countries.GetFiltered(c => c.Name == "France").Single());
            // Get returns null once the row is gone.
            Assert.Null(countries.Get(1));
        }

        [Fact]
        public void MenusUpdateAndDelete()
        {
            var service = IoC.Container.Resolve<IMenuService>();
            var sales = service.Get(1);
            sales.LinkName = "Orders";
            service.Update(sales);
            service.Delete(service.GetFiltered(m => m.LinkName == "Orders").Single());
            Assert.Single(service.GetAll());
        }

        [Fact]
        public void PeopleUpdateAndDeleteWithTheirCountry()
        {
            // The include loads Country, so ana.Country.Name is Spain, and that value becomes her
            // last name.
            var ana = people.Get(1, p => p.Country);
            ana.LastName = ana.Country.Name;
            people.Update(ana);
            // After the update only Ana has a LastName equal to her Country.Name, so she alone is
            // deleted and Luis remains.
            people.Delete(people.GetFiltered(p => p.LastName == p.Country.Name, p => p.Country).Single());
            Assert.Equal("Spain", people.GetAll(p => p.Country).Single().Country.Name);
        }

        [Fact]
        public void GetNameLikeSearchesFirstAndLastNameInAnyCase()
        {
            Assert.Equal("Ana", people.GetNameLike("GAR").Single().FirstName);
            Assert.Equal("Luis", people.GetNameLike("lu").Single().FirstName);
            Assert.Equal(2, people.GetNameLike(" ").Count);
        }

        [Fact]
        public void MenuSearchMatchesApplicationCodeInAnyCase()
        {
            // "sAl" matches only SALES, which has Id 1; the empty search term matches both menus.
            Assert.Equal(1, menus.AllMatching(MenuSpecifications.ApplicationCodeFullText("sAl")).Single().Id);
            Assert.Equal(2, menus.AllMatching(MenuSpecifications.ApplicationCodeFullText("")).Count());
        }

        [Fact]
        public void ContainerKeepsEachLifestyle()
        {
            var dto = typeof(IBaseObjectWithTypeId<int>);
            // Registers two singleton DTO types under one service, once through IContainer and
            // once through WindsorRegistrar directly.
            IoC.Container.RegisterSingleton(dto, typeof(CountryDTO));
            WindsorRegistrar.RegisterSingleton(dto, typeof(MenuDTO));
            var singletons = IoC.Container.ResolveAll(dto);
            using (WindsorRegistrar.Container().BeginScope())
            {
                // A new scope yields a different IMenuRepository from the one resolved in the
                // constructor's scope.
                Assert.NotSame(menus, IoC.Container.Resolve(typeof(IMenuRepository)));
                // Assert.Equal compares the lists element by element; the DTOs don't override
                // equality, so this checks that the singletons are the same instances inside the
                // scope.
                Assert.Equal(singletons, IoC.Container.ResolveAll(dto));
            }
            // The test expects null, not an empty list, for a service type that was never
            // registered.
            Assert.Null(IoC.Container.ResolveAll(typeof(IDisposable)));
            var all = new WindsorContainer();
            all.RegisterAllFromAssemblies("Sellazo");
            // Types registered from the Sellazo assembly come back as a new instance on every
            // resolve.
            Assert.NotSame(all.Resolve(dto), all.Resolve(dto));
        }
    }
}
