/*
 * EF Core context over SQLite that also serves as the unit of work for the repositories built on
 * it.
 */
using Microsoft.EntityFrameworkCore;
using Sellazo.Domain.Core;
using Sellazo.Domain.Entities;

namespace Sellazo.Data
{
    public class SellazoContext : DbContext, IUnitOfWork
    {
        /// <summary>
        /// OnConfiguring reads this static field, so a new value affects only contexts configured
        /// afterwards.
        /// </summary>
        public static string ConnectionString = "Data Source=Sellazo.db";

        public DbSet<Menu> Menus { get; set; }
        public DbSet<Country> Countries { get; set; }
        public DbSet<Person> People { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite(ConnectionString);
        }

        public void Commit()
        {
            SaveChanges();
            // Clearing after saving stops an entity still tracked from Add from clashing with a
            // later Update of a detached copy that has the same key.
            ChangeTracker.Clear();
        }
    }
}
